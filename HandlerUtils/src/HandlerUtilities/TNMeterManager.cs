/*
 * Keeps the device registrations for meters, audio presence, gating presence and RF scans, sends
 * enable or disable commands for them through the data tunnel, and resends the active ones from
 * two periodic timers. Each public request method records the connection string, treats Enable
 * 0x01 as add and any other value as remove, updates its list, and sends the matching command.
 * Adding starts timers, and emptying the meter or RF scan list stops that list's timer. The meter
 * timer calls GenerateMeters to resend meters, audio presence and gating presence, while the RF
 * timer resends the stored RF scan commands. Stop can send stop commands for everything before
 * clearing all four lists and disposing both timers.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using BrilaTor;
using CalsaFen;
using HandlerUtilities.ConfigSections;
using RmrProtocol_V10;
using Slf;
using Timer = System.Threading.Timer;
using TimerCallback = System.Threading.TimerCallback;

namespace HandlerUtilities
{
    public static class GroupingExtension
    {
        /// <summary>
        /// Splits a sequence into consecutive chunks by grouping on index / groupSize. For 70 items
        /// and a size of 32, the groups hold items 0–31, 32–63 and 64–69. Order follows the source,
        /// and the grouping is lazy, running only when the result is enumerated.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> GroupSelect<T>(this IEnumerable<T> list, int groupSize)
        {
            return list.Select((t, i) => new
            {
                t,
                i
            })
                       .GroupBy(x => x.i/groupSize, x => x.t);
        }
    }

    /// <summary>
    /// Timer callbacks run on thread-pool threads while request methods run on the caller's thread,
    /// so the meter and RF scan lists are locked where both sides read or change them.
    /// </summary>
    public class TNMeterManager : IDisposable, IMeterManagerTimp,IMeterManagerRFScan
    {
        /// <summary>
        /// Drives GenerateMeters. Start creates it and StopTimer disposes it and sets it to null,
        /// so a null value means no meter resends are scheduled.
        /// </summary>
        private Timer _meterTimer;
        /// <summary>
        /// Drives RFScanCallback. StartRFScan creates it and StopRFTimer disposes it and sets it to
        /// null.
        /// </summary>
        private Timer _rfScanTimer;
        /// <summary>
        /// When filled through the add paths, these lists hold at most one entry per key: meters
        /// are keyed by LocationID and MeterType, the other three by LocationID alone.
        /// </summary>
        private readonly List<CMeter> _meters;
        private readonly List<CAudioPresence> _audioPresence;
        private readonly List<CGatePresence> _gatingPresence;
        /// <summary>
        /// Holds the request command objects themselves rather than copies, so the periodic resend
        /// uses the first command kept for each location.
        /// </summary>
        private readonly List<CRFScanCmd> _rfScans;
        private readonly DataTunnel _commandConsumer;
        /// <summary>
        /// Overwritten by every request method; all sends, timer resends included, use the most
        /// recently supplied connection string.
        /// </summary>
        private string _connectString;
        /// <summary>
        /// Guards _meters in MeterRequest's add and remove loops and while GenerateMeters builds
        /// its commands.
        /// </summary>
        private readonly object _meterlocker = new object();
        /// <summary>
        /// Guards _rfScans during add, remove and the timer's resend loop; being public, other code
        /// can take the same lock.
        /// </summary>
        public object RfscanLocker { get; } = new object();

        /// <summary>
        /// Due time and period of both timers in milliseconds: the first resend comes 74 s after a
        /// timer is created, then every 74 s.
        /// </summary>
        const int TIMEWAIT = 74000;
        private readonly ILogger _logger;
        private readonly HandlerSettings _settings;

        public TNMeterManager(DataTunnel commandConsumer)
        {
            _commandConsumer = commandConsumer;
            _meters = new List<CMeter>();
            _audioPresence = new List<CAudioPresence>();
            _gatingPresence = new List<CGatePresence>();
            _rfScans = new List<CRFScanCmd>();
            _logger = LoggerService.GetLogger();
            // The section must be present, since every method reads _settings.LogMeterManager
            // without a null check.
            _settings = ConfigurationManager.GetSection("HandlerSettings") as HandlerSettings;
        }

        /// <summary>
        /// Calls Stop with its default reason, so no stop commands go to the device; the lists are
        /// only cleared and the timers disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false, which does nothing; the timers are released only through
        /// Dispose or Stop.
        /// </summary>
        ~TNMeterManager()
        {
            Dispose(false);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();

            }
        }

        /// <summary>
        /// Creates each timer only when it is null, so repeated calls from the add paths keep the
        /// existing schedule instead of restarting it. It always starts the RF timer as well, which
        /// sends nothing while _rfScans is empty.
        /// </summary>
        public void Start()
        {
            if (_meterTimer == null)
            {
                if (_settings.LogMeterManager)
                    _logger.Info("[TNMeterManager][StartTimer] Starting Timer");
                _meterTimer= new Timer(ElapsedCallBack,this,TIMEWAIT,TIMEWAIT);
            }
            StartRFScan();
        }

        public void Stop(EStopMeterTypes reason = EStopMeterTypes.None)
        {
            if(_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][Stop]");
            // reason is tested as bit flags. The default None skips sending, while any value with
            // the Meter bit set, alone or combined, sends the stop commands.
            if ((((int)EStopMeterTypes.Meter) & ((int)reason))>0)
            {
                if(_settings.LogMeterManager)
                    _logger.Info("[TNMeterManager][Stop] Sending Stop meter commands to device.");
                IConversionDataTunnel tunnel = (_commandConsumer as IConversionDataTunnel);
                // Without a tunnel the method returns here, before the lists are cleared and the
                // timers stopped.
                if (tunnel == null) return;
                // Meters, audio presence and gating presence are sent with enable 0; each stored
                // RF scan command is sent as it is.
                foreach (CMeterCmd meterCmd in GenerateMeterCmds(_meters, 0))
                    tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, meterCmd);
                var audioPCmd = MakeAUPCmd(_audioPresence, 0);
                if (audioPCmd != null)
                    tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD,
                                                 audioPCmd);
                var gatePCmd = MakeGatingCmd(_gatingPresence, 0);
                if (gatePCmd != null)
                    tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, gatePCmd);
                foreach (CRFScanCmd cmd in _rfScans)
                    tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD,cmd);

            }

            // The lists are cleared outside both locks, then both timers are disposed.
            _meters.Clear();
            _audioPresence.Clear();
            _gatingPresence.Clear();
            _rfScans.Clear();
            StopTimer();
            StopRFTimer();
        }

        private void StopRFTimer()
        {
            if(_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][StopRFTimer] Done");
            if (_rfScanTimer != null)
            {
                _rfScanTimer.Dispose();
                _rfScanTimer = null;
            }
        }

        private void StopTimer()
        {
            if (_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][StopTimer] Done");
            if (_meterTimer != null)
            {
                _meterTimer.Dispose();
                _meterTimer = null;
            }

        }
        
        /// <summary>
        /// The timer was created with this manager as its state, so the cast succeeds and the call
        /// reaches this instance's GenerateMeters.
        /// </summary>
        private void ElapsedCallBack(object state)
        {
            var obj = state as IMeterManagerTimp;
            if (obj != null) obj.GenerateMeters(state);
        }

        /// <summary>
        /// Resends the whole meter set rather than only the change: disable commands for every
        /// tracked meter, then the list update, then enable commands for the full new set. With 40
        /// meters tracked and one added, the device gets disables of 32 and 8, then enables of 32
        /// and 9.
        /// </summary>
        public void MeterRequest(string connectStr, CMeterCmd meterCmd)
        {
            _connectString = connectStr;
            // The tunnel is used below without a null check, so whenever meters are tracked,
            // _commandConsumer must implement IConversionDataTunnel.
            var tunnel = (_commandConsumer as IConversionDataTunnel);
            if(_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][MeterRequest] Meter count is {0} before we stop meters.",_meters.Count);

            // Built from _meters outside _meterlocker.
            foreach (CMeterCmd cmd in GenerateMeterCmds(_meters, 0))
                tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, cmd);


            switch (meterCmd.Enable)
            {
                case (0x01):
                    lock (_meterlocker)
                    {
                        // A meter already present is skipped, including a repeat inside the same
                        // request, because the first copy is already in the list when the second
                        // is checked.
                        foreach (CMeter item in meterCmd.Meter)
                        {
                            CMeter found = _meters.Find(existing => existing.LocationID.Equals(item.LocationID) && existing.MeterType == item.MeterType);
                            if (found == null)
                            {
                                _meters.Add(item);
                                if (_settings.LogMeterManager)
                                    _logger.Info("[TNMeterManager][MeterRequest][AddMeters] Adding meter at location {0} {1}",
                                                    LocationIdHelper.LocationIDToString(item.LocationID), item.MeterType);
                            }
                        }

                    }
                    if (_settings.LogMeterManager)
                        _logger.Info("[TNMeterManager][MeterRequest][AddMeters] Meter count is {0}", _meters.Count);
                    break;
                // Any Enable other than 0x01 removes; meters not in the list are ignored.
                default:
                    if (_settings.LogMeterManager)
                        _logger.Info("[TNMeterManager][MeterRequest][RemoveMeters]");
                    lock (_meterlocker)
                    {
                        foreach (CMeter item in meterCmd.Meter)
                        {
                            CMeter found = _meters.Find(existing => existing.LocationID.Equals(item.LocationID) && existing.MeterType == item.MeterType);
                            if (found != null)
                            {
                                _meters.Remove(found);
                                if (_settings.LogMeterManager)
                                    _logger.Info("[TNMeterManager][MeterRequest][RemoveMeters] Removing meter at location {0} {1}",
                                                    LocationIdHelper.LocationIDToString(item.LocationID), item.MeterType);
                            }
                        }

                    }
                    if (_settings.LogMeterManager)
                        _logger.Info("[TNMeterManager][MeterRequest][RemoveMeters] Meter count is {0}", _meters.Count);
                    break;
            }

            // An empty list stops only the meter timer. Audio and gating presence are resent from
            // that same timer, so their periodic resend also ends until Start runs again.
            if (_meters.Count() < 1)
                StopTimer();
            else
            {
                if(_settings.LogMeterManager )
                    _logger.Info("[TNMeterManager][MeterRequest] Generate Command for {0} meters in collection.", _meters.Count);
                foreach (CMeterCmd cmd in GenerateMeterCmds(_meters, 1))
                    tunnel.SendCommandToDevice_S(_connectString,ECommDataType.COMM_RMR_CMD, cmd);
                // Start keeps an existing timer, so the next periodic resend is not pushed back.
                Start();
            }
        }

        public void AudioPresenceRequest(string connectionString, CAudioPresenceCmd aupCmd)
        {
            _connectString = connectionString;
            switch (aupCmd.Enable)
            {
                case 0x01:
                    AddAUP(aupCmd.AudioPresence);
                    break;
                default:
                    RemoveAUP(aupCmd.AudioPresence);
                    break;
            }
        }

        /// <summary>
        /// Entries are matched by LocationID only; item.ID is logged but not compared. The disable
        /// command is built from the request array, not the stored list, so every requested
        /// location is sent even if it was never tracked. The timers keep running.
        /// </summary>
        private void RemoveAUP(CAudioPresence[] cAudioPresence)
        {
            if(_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][MeterRequest][RemoveAUP]");
            foreach (CAudioPresence item in cAudioPresence)
            {
                CAudioPresence found = _audioPresence.Find(existing => existing.LocationID.Equals(item.LocationID));
                if (found != null)
                {
                    if(_settings.LogMeterManager)
                        _logger.Info("[TNMeterManager][MeterRequest][RemoveAUP] Removing audio presence at location {0} {1}",
                                    LocationIdHelper.LocationIDToString(item.LocationID), item.ID);
                    _audioPresence.Remove(found);
                }

            }
            if(_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][MeterRequest][RemoveAUP] Aup count is {0}", _audioPresence.Count);
            var tunnel = (_commandConsumer as IConversionDataTunnel);
            var aupCmd = MakeAUPCmd(cAudioPresence, 0);
            if (aupCmd != null && tunnel != null)
                tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, aupCmd);

        }

        /// <summary>
        /// The enable command covers every requested location, including ones already stored. Start
        /// then makes sure both timers run.
        /// </summary>
        private void AddAUP(CAudioPresence[] cAudioPresence)
        {
            if(_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][MeterRequest][AddAUP]");
            foreach (CAudioPresence item in cAudioPresence)
            {
                CAudioPresence found = _audioPresence.Find(existing => existing.LocationID.Equals(item.LocationID));
                if (found == null)
                {
                    if(_settings.LogMeterManager)
                        _logger.Info("[TNMeterManager][MeterRequest][AddAUP] Adding audio presence at location {0} {1}",
                                    LocationIdHelper.LocationIDToString(item.LocationID), item.ID);
                    _audioPresence.Add(item);
                }

            }
            if(_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][MeterRequest][AddAUP] Aup count is {0}", _audioPresence.Count);
            var tunnel = (_commandConsumer as IConversionDataTunnel);
            var aupCmd = MakeAUPCmd(cAudioPresence, 1);
            if (aupCmd != null && tunnel != null)
                tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, aupCmd);
            Start();
        }

        /// <summary>
        /// Same add and remove split and LocationID matching as AudioPresenceRequest.
        /// </summary>
        public void GatingPresenceRequest(string connectionString, CGatePresenceCmd gatingPCmd)
        {
            _connectString = connectionString;
            switch (gatingPCmd.Enable)
            {
                case 0x01:
                    AddGatingP(gatingPCmd.GatePresence);
                    break;
                default:
                    RemoveGatingP(gatingPCmd.GatePresence);
                    break;
            }
        }

        /// <summary>
        /// Mirrors RemoveAUP for gating presence; an empty request array gives a null command, and
        /// nothing is sent.
        /// </summary>
        private void RemoveGatingP(CGatePresence[] cGatingPresence)
        {
            if (_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][GatingPresense][RemoveGatingP]");
            foreach (CGatePresence item in cGatingPresence)
            {
                CGatePresence found = _gatingPresence.Find(existing => existing.LocationID.Equals(item.LocationID));
                if (found != null)
                {
                    if (_settings.LogMeterManager)
                    _logger.Info("[TNMeterManager][MeterRequest][RemoveGatingP] Removing gating presence at location {0} {1}",
                                 LocationIdHelper.LocationIDToString(item.LocationID), item.ID);
                    _gatingPresence.Remove(found);
                }
            }
            if (_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][GatingPresense][RemoveGatingP] Aup count is {0}", _gatingPresence.Count);
            var tunnel = (_commandConsumer as IConversionDataTunnel);
            var gatingCmd = MakeGatingCmd(cGatingPresence, 0);
            if (gatingCmd != null && tunnel != null)
                tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, gatingCmd);
        }

        /// <summary>
        /// Mirrors AddAUP: stores new locations, sends enable for all requested ones, then calls
        /// Start.
        /// </summary>
        private void AddGatingP(CGatePresence[] cGatingPresence)
        {
            if (_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][GatingPresense][AddAUP]");
            foreach (CGatePresence item in cGatingPresence)
            {
                CGatePresence found = _gatingPresence.Find(existing => existing.LocationID.Equals(item.LocationID));
                if (found == null)
                {
                    if (_settings.LogMeterManager)
                    _logger.Info("[TNMeterManager][MeterRequest][AddGatingP] Adding gating presence at location {0} {1}",
                                 LocationIdHelper.LocationIDToString(item.LocationID), item.ID);
                    _gatingPresence.Add(item);
                }

            }
            if (_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][GatingPresense][AddAUP] Aup count is {0}", _gatingPresence.Count);
            var tunnel = (_commandConsumer as IConversionDataTunnel);
            var gatingCmd = MakeGatingCmd(cGatingPresence, 1);
            if (gatingCmd != null && tunnel != null)
                tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, gatingCmd);
            Start();
        }

        /// <summary>
        /// RF scans are keyed by LocationID. Unlike the other kinds, the incoming command object
        /// itself is forwarded to the device instead of a rebuilt one.
        /// </summary>
        public void RFScanRequest(string connectStr, CRFScanCmd rfscan)
        {
            _connectString = connectStr;
            switch (rfscan.Enable)
            {
                case (0x01):
                    AddRFScanRequest(rfscan);
                    break;
                default:
                    RemoveRFScanRequest(rfscan);
                    break;
            }
        }



        /// <summary>
        /// The request is forwarded with its own Enable value whether or not its location was
        /// stored. The lookup runs outside RfscanLocker, and only the removal takes the lock.
        /// </summary>
        private void RemoveRFScanRequest(CRFScanCmd rfscan)
        {
            var tunnel = (_commandConsumer as IConversionDataTunnel);
            if (_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][RFScanRequest][RemoveRFScanRequest]");

            var rfScanCmd = _rfScans.Find(item => item.LocationID.Equals(rfscan.LocationID));
            if (rfScanCmd != null)
            {
                if (_settings.LogMeterManager)
                    _logger.Info("[TNMeterManager][RFScanRequest][RemoveRFScanRequest] Removing rfscan at location {0}",
                                 LocationIdHelper.LocationIDToString(rfscan.LocationID));
                lock (RfscanLocker)
                    _rfScans.Remove(rfScanCmd);
            }
            if (_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][RFScanRequest][RemoveRFScanRequest] RFScan count is {0}", _rfScans.Count);
            if (tunnel != null)
                tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, rfscan);
            // Only the RF timer stops here; the meter timer is left running.
            if (_rfScans.Count < 1)
                StopRFTimer();
        }

        /// <summary>
        /// A repeat request for a stored location is forwarded but not stored, so the timer keeps
        /// resending the command first kept for that location.
        /// </summary>
        private void AddRFScanRequest(CRFScanCmd rfscan)
        {
            if (_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][RFScanRequest][AddRFScan]");

            var rfScanCmd = _rfScans.Find(item => item.LocationID.Equals(rfscan.LocationID));
            if (rfScanCmd == null)
            {
                if (_settings.LogMeterManager)
                    _logger.Info("[TNMeterManager][RFScanRequest][AddRFScan] Adding _rfScans at location {0}",
                                 LocationIdHelper.LocationIDToString(rfscan.LocationID));
                lock (RfscanLocker)
                    _rfScans.Add(rfscan);
            }
            if (_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][RFScanRequest][AddRFScan] _rfScans count is {0}", _rfScans.Count);
            var tunnel = (_commandConsumer as IConversionDataTunnel);
            if (tunnel != null)
                tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, rfscan);
            StartRFScan();
        }

        /// <summary>
        /// Creates the RF timer once; later calls leave it and its schedule in place.
        /// </summary>
        void StartRFScan()
        {
            if (_rfScanTimer == null)
            {
                if (_settings.LogMeterManager)
                    _logger.Info("[TNMeterManager][StartRFScan] Starting Timer");
                _rfScanTimer=new Timer(RFScanCallback,this,TIMEWAIT,TIMEWAIT);
            }
        }

        private void RFScanCallback(object state)
        {
            var tunnel = (_commandConsumer as IConversionDataTunnel);
            if (tunnel == null)
                return;
            // Holds RfscanLocker across all sends, so the add and remove paths cannot change the
            // list while it is enumerated.
            lock (RfscanLocker)
            {
                foreach (CRFScanCmd rfscan in _rfScans)
                {
                    tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, rfscan);
                    if(_settings.LogMeterManager)
                        _logger.Info("[TNMeterManager][RFScanCallback] Sent rfscan command to device");
                }
            }
        }

        /// <summary>
        /// Packs meters into commands of at most 32 entries. Each entry is a copy holding only
        /// LocationID and MeterType, and each command carries its Count and a ReportNumber counting
        /// from 1. For example, 70 meters give three commands with counts 32, 32 and 6 and report
        /// numbers 1, 2 and 3. Empty input gives an empty list. The result is fully built, so
        /// callers can send it after leaving a lock.
        /// </summary>
        private IEnumerable<CMeterCmd> GenerateMeterCmds(IEnumerable<CMeter> meters, byte enable)
        {
            var meterCmds = new List<CMeterCmd>();
            if (meters.Count() > 0)
            {
                const int groupSize = 32;
                // A byte, so after 255 it wraps to 0; the 256th command of one call would get 0.
                byte reportNumber = 1;
                foreach (var meterList in meters.GroupSelect(groupSize))
                {

                    var tmpMeterCmd = new CMeterCmd
                                      {
                                          Enable = enable,
                                          Meter = new CMeter[meterList.Count()],
                                          Count = Convert.ToByte(meterList.Count())
                                      };
                    int i = 0;
                    foreach (CMeter item in meterList)
                    {
                        tmpMeterCmd.Meter[i] = new CMeter {LocationID = item.LocationID, MeterType = item.MeterType};
                        i++;
                        if (_settings.LogMeterManager)
                            _logger.Info("[TNMeterManager][GenerateMeterCmds] Adding meter at location {0} Type {1}",
                                            LocationIdHelper.LocationIDToString(item.LocationID), item.MeterType);
                    }
                    tmpMeterCmd.ReportNumber = reportNumber++;
                    meterCmds.Add(tmpMeterCmd);
                }
            }
            if(_settings.LogMeterManager)
                _logger.Info("[TNMeterManager][GenerateMeterCmds]Generated {0} meter commands enable is {1}",meterCmds.Count,enable);
            return meterCmds;
        }

        /// <summary>
        /// Returns null for empty input, and callers check for that before sending. Otherwise each
        /// entry becomes a new object carrying only its LocationID, so its other fields keep their
        /// defaults in the command.
        /// </summary>
        private CAudioPresenceCmd MakeAUPCmd(IEnumerable<CAudioPresence> audioPresence, byte enable)
        {
            CAudioPresenceCmd pCmd = null;
            if (audioPresence.Count() > 0)
            {
                var items = audioPresence.ToArray();
                pCmd = new CAudioPresenceCmd
                       {
                           Enable = enable,
                           AudioPresence = new CAudioPresence[items.Length]
                       };
                for (int i = 0; i < items.Length; i++)
                {
                    pCmd.AudioPresence[i] = new CAudioPresence() { LocationID = items[i].LocationID };
                }
            }
            return pCmd;
        }

        /// <summary>
        /// Same shape as MakeAUPCmd for gating presence: null when empty, otherwise copies holding
        /// only LocationID.
        /// </summary>
        private CGatePresenceCmd MakeGatingCmd(IEnumerable<CGatePresence> gatingPresence, byte enable)
        {
            CGatePresenceCmd pCmd = null;
            if (gatingPresence.Count() > 0)
            {
                var items = gatingPresence.ToArray();
                pCmd=new CGatePresenceCmd
                     {
                         Enable = enable,
                         GatePresence = new CGatePresence[items.Length]
                     };
                for (int i = 0;i<items.Length; i ++)
                {
                    pCmd.GatePresence[i] = new CGatePresence() {LocationID = items[i].LocationID};
                }
            }
            return pCmd;
        }

        /// <summary>
        /// Periodic resend from the meter timer; state is not used. Meter commands are built inside
        /// _meterlocker and sent after it is released, which works because the command list holds
        /// copies. Audio and gating commands are built from the live lists without a lock, all with
        /// enable 1, and sent only when their list is non-empty.
        /// </summary>
        public void GenerateMeters(object state)
        {
            var tunnel = (_commandConsumer as IConversionDataTunnel);
            // Without a tunnel a tick does nothing, and the timer keeps firing.
            if (tunnel == null)
                return;
            IEnumerable<CMeterCmd> meterCmds;
            lock (_meterlocker)
            {
                meterCmds = GenerateMeterCmds(_meters, 1);
            }
            foreach (CMeterCmd cmd in meterCmds)
            {
                tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, cmd);
                if(_settings.LogMeterManager)
                    _logger.Info("[TNMeterManager][GenerateMeters] Sent audio presence command to device");
            }
            var audioPCmd = MakeAUPCmd(_audioPresence, 1);
            if (audioPCmd != null)
            {
                tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, audioPCmd);
                if(_settings.LogMeterManager)
                    _logger.Info("[TNMeterManager][GenerateMeters] Sent audio presence command to device");
            }
            var gatingCmd = MakeGatingCmd(_gatingPresence, 1);
            if (gatingCmd != null)
            {
                tunnel.SendCommandToDevice_S(_connectString, ECommDataType.COMM_RMR_CMD, gatingCmd);
                if(_settings.LogMeterManager)
                    _logger.Info("[TNMeterManager][GenerateMeters] Sent gating presence command to device");
            }
        }
    }
}
