/*
 * Keeps a connected device subscribed to audio presence, gate presence, meter and beam report data
 * by sending enable and disable commands through the command consumer it is given. Presence
 * entries are reference counted per location, so only the first add and the last remove send a
 * command. Meter adds and removes are queued and applied in batches on a worker thread, which
 * disables the last meter commands, regroups all active meters into reports of up to 32 and sends
 * them again. Beam reports are sent once when added. A 60 second timer resends every active
 * subscription and turns itself off once nothing is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Slf;
using RmrProtocol_V10;
using Common.Interfaces;
using System.Runtime.CompilerServices;

namespace MeterMgr
{
    public class MeterManager : IMeterManagerExt
    {

        /// <summary>
        /// Log output goes through Log below, which prefixes each message with the class and method
        /// name.
        /// </summary>
        private readonly ILogger _Log = LoggerService.GetLogger();
        private readonly ICommandConsumer _CommandConsumer;
        /// <summary>
        /// One entry per location; each entry's ReferenceCount says how many callers still want
        /// that location.
        /// </summary>
        private readonly List<ActivePresence> _ActiveAudioPresence = new List<ActivePresence>();
        private readonly List<ActivePresence> _ActiveGatePresence = new List<ActivePresence>();
        /// <summary>
        /// Interval is 60000 ms, so active subscriptions are resent once a minute while the timer
        /// runs.
        /// </summary>
        private readonly System.Timers.Timer _MeterTimer = new System.Timers.Timer(60000);
        private readonly List<BeamReportItem> _ActiveBeamReports = new List<BeamReportItem>();
        private readonly object _BeamReportLockObject = new object();

        /// <summary>
        /// Reference-counted meters that the next StartMeters groups into report commands; only the
        /// worker thread and RemoveAllMeters touch this list.
        /// </summary>
        private readonly List<MeterItem> _ActiveMeters = new List<MeterItem>();
        /// <summary>
        /// Pending add and remove requests, filled by callers and drained by ProcessMeterQueue,
        /// always under _MeterLockObject.
        /// </summary>
        private readonly Queue<MeterItem> _MeterQueue = new Queue<MeterItem>();
        private readonly object _MeterLockObject = new object();
        /// <summary>
        /// The meter commands last sent, kept so StopMeters can send the same reports again with
        /// Enable cleared and the timer can resend them.
        /// </summary>
        private readonly List<CMeterCmd> _MeterCmds = new List<CMeterCmd>();
        private Thread _MeterProcessThread;
        /// <summary>
        /// Reports hold at most this many meters, so StartMeters splits larger sets across several
        /// numbered commands.
        /// </summary>
        private const int _MaxMetersPerReport = 32;

        public MeterManager(ICommandConsumer commandConsumer)
        {
            // The timer starts disabled and is only switched on by StartTimer when something is
            // added.
            _CommandConsumer = commandConsumer;
            _MeterTimer.Elapsed += MeterTimer_Elapsed;
            _MeterTimer.Enabled = false;
            _MeterTimer.AutoReset = true;
        }

        public void RemoveAll()
        {
            // Meters go first so their commands are disabled while _MeterCmds still holds them;
            // the timer is stopped last.
            RemoveAllMeters();
            RemoveAllBeamReports();
            RemoveAllAudioPresence();
            RemoveAllGatePresence();
            _MeterTimer.Enabled = false;
        }

        public void AddGatePresence(CLocationID locationID)
        {
            // Lookup uses CLocationID.Equals, so two different instances naming the same location
            // share one entry.
            var ap = _ActiveGatePresence.Find(item => item.LocationID.Equals(locationID));
            if (ap != null)
            {
                // Later callers only raise the count; nothing is sent, because the location is
                // already enabled.
                ap.AddPresence();
            }
            else
            {
                ap = new ActivePresence(locationID);
                _ActiveGatePresence.Add(ap);
                ActivateGatePresence(new[] { new CGatePresence { LocationID = locationID } });
            }
            // Also restarts the timer if it turned itself off after everything had been removed.
            StartTimer();
        }

        public void RemoveGatePresence(CLocationID locationID)
        {
            var ap = _ActiveGatePresence.Find(item => item.LocationID.Equals(locationID));
            if (ap != null)
            {
                // Removing a location that was never added does nothing, and the device only gets
                // a disable command when the last caller leaves.
                var count = ap.RemovePresence();
                if (count < 1)
                {
                    _ActiveGatePresence.Remove(ap);
                    DeactivateGatePresence(new[] { new CGatePresence { LocationID = locationID } });
                }
            }
        }
        
        public void RemoveAllGatePresence()
        {
            // Walks backwards so removing the current entry leaves the indexes still to visit in
            // place.
            for (var i = _ActiveGatePresence.Count - 1; i >= 0; i--)
            {
                // Each location gets a disable command even if several callers still held it; the
                // counts are dropped with the entry.
                DeactivateGatePresence(new[] { new CGatePresence { LocationID = _ActiveGatePresence[i].LocationID } });
                _ActiveGatePresence.Remove(_ActiveGatePresence[i]);
            }
        }

        public void AddAudioPresence(CLocationID locationID)
        {
            var ap =  _ActiveAudioPresence.Find(item => item.LocationID.Equals(locationID));
            if (ap != null)
            {
                ap.AddPresence();
            }
            else
            {
                ap = new ActivePresence(locationID);
                _ActiveAudioPresence.Add(ap);
                ActivateAudioPresence(new[] {new CAudioPresence {LocationID = locationID}});
            }
            StartTimer();
        }

        public void RemoveAudioPresence(CLocationID locationID)
        {
            var ap = _ActiveAudioPresence.Find(item => item.LocationID.Equals(locationID));
            if (ap != null)
            {
                var count = ap.RemovePresence();
                if (count < 1)
                {
                    _ActiveAudioPresence.Remove(ap);
                    DeactivateAudioPresence(new[] { new CAudioPresence { LocationID = locationID } });
                }
            }
        }
        
        public void RemoveAllAudioPresence()
        {
            for (var i = _ActiveAudioPresence.Count - 1; i >= 0; i--)
            {
                DeactivateAudioPresence(new[] { new CAudioPresence { LocationID = _ActiveAudioPresence[i].LocationID } });
                _ActiveAudioPresence.Remove(_ActiveAudioPresence[i]);
            }
        }

        public void AddMeter(CMeter meter)
        {
            // Only the enqueue is locked; the list changes and commands happen later on the worker
            // thread started by StartQ.
            lock (_MeterLockObject)
            {
                _MeterQueue.Enqueue(new MeterItem(meter, true));
            }
            StartQ();
        }
                
        /// <summary>
        /// Every meter in the array becomes its own queued add, so a meter listed twice raises its
        /// count by two.
        /// </summary>
        public void AddMeters(CMeter[] meters)
        {
            lock (_MeterLockObject)
            {
                foreach (var meter in meters)
                    _MeterQueue.Enqueue(new MeterItem(meter, true));
            }
            StartQ();
        }

        public void RemoveMeter(CMeter meter)
        {
            lock (_MeterLockObject)
            {
                // A remove is queued like an add and is only matched against active meters when
                // the queue is processed.
                _MeterQueue.Enqueue(new MeterItem(meter, false));
            }
            StartQ();
        }
                
        public void RemoveMeters(CMeter[] meters)
        {
            lock (_MeterLockObject)
            {
                foreach (var meter in meters)
                    _MeterQueue.Enqueue(new MeterItem(meter, false));
            }
            StartQ();
        }

        /// <summary>
        /// Synchronized locks on this instance, the same lock ProcessMeterQueue holds, so clearing
        /// cannot interleave with a batch being applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveAllMeters()
        {
            // StopMeters sends the disable commands before the lists are cleared; after the clear
            // there is nothing left to disable.
            StopMeters();
            _ActiveMeters.Clear();
            _MeterCmds.Clear();
        }

        public void AddBeamReport(CBeamReportCmd report)
        {
            lock (_BeamReportLockObject)
            {
                // Items are compared by report Name, so adding a name that is already active sends
                // nothing and keeps the first report.
                var newItem = new BeamReportItem(report, true);
                if (!_ActiveBeamReports.Contains(newItem))
                {
                    _ActiveBeamReports.Add(newItem);
                    _CommandConsumer.SendCommand(newItem.Report);
                }
            }
            // Beam reports are already sent above; this only makes sure the resend timer is
            // running, and it may start the meter worker too.
            StartQ();
        }
                
        public void AddBeamReports(CBeamReportCmd[] reports)
        {
            lock (_BeamReportLockObject)
            {
                foreach (var report in reports)
                {

                    var newItem = new BeamReportItem(report, true);
                    if (!_ActiveBeamReports.Contains(newItem))
                    {
                        _ActiveBeamReports.Add(newItem);
                        _CommandConsumer.SendCommand(newItem.Report);
                    }
                }
            }

            StartQ();
        }

        public void RemoveBeamReport(CBeamReportCmd report)
        {
            lock (_BeamReportLockObject)
            {
                // Matching uses the report Name only; removal just drops the item so the timer
                // stops resending it, and no disable command is sent.
                var newItem = new BeamReportItem(report, true);
                if (_ActiveBeamReports.Contains(newItem))
                {
                    _ActiveBeamReports.Remove(newItem);
                }
            }
            StartQ();
        }
                
        public void RemoveBeamReports(CBeamReportCmd[] reports)
        {
            lock (_BeamReportLockObject)
            {
                foreach (var report in reports)
                {
                    var newItem = new BeamReportItem(report, true);
                    if (_ActiveBeamReports.Contains(newItem))
                    {
                        _ActiveBeamReports.Remove(newItem);
                    }
                }
            }
            StartQ();
        }

        public void RemoveAllBeamReports()
        {
            _ActiveBeamReports.Clear();
        }

        private void ActivateGatePresence(CGatePresence[] gatePresence)
        {
            // Enable 0x01 turns presence on; the given entries are copied into a new array that
            // belongs to the command.
            var gpCmd = new CGatePresenceCmd
            {
                Enable = 0x01,
                GatePresence = new CGatePresence[gatePresence.Length]
            };
            for (var i = 0; i < gpCmd.GatePresence.Length; i++)
                gpCmd.GatePresence[i] = gatePresence[i];

            _CommandConsumer.SendCommand(gpCmd);
        }

        private void DeactivateGatePresence(CGatePresence[] gatePresence)
        {
            var gpCmd = new CGatePresenceCmd
            {
                Enable = 0x00,
                GatePresence = new CGatePresence[gatePresence.Length]
            };
            for (var i = 0; i < gpCmd.GatePresence.Length; i++)
                gpCmd.GatePresence[i] = gatePresence[i];

            _CommandConsumer.SendCommand(gpCmd);
        }

        private void ActivateAudioPresence(CAudioPresence[] audioPresence)
        {
            var apCmd = new CAudioPresenceCmd
            {
                Enable = 0x01,
                AudioPresence = new CAudioPresence[audioPresence.Length]
            };
            for (var i = 0; i < apCmd.AudioPresence.Length; i++)
                apCmd.AudioPresence[i] = audioPresence[i];

            _CommandConsumer.SendCommand(apCmd);
        }

        private int GetCommandCount()
        {
            // Integer division plus one: 31 meters gives 1, 32 gives 2 and 70 gives 3. When the
            // count is an exact multiple of 32 the last slot stays null, which is why later loops
            // skip nulls.
            return (_ActiveMeters.Count / _MaxMetersPerReport) + 1;
        }

        private void DeactivateAudioPresence(CAudioPresence[] audioPresence)
        {
            var apCmd = new CAudioPresenceCmd
            {
                Enable = 0x00,
                AudioPresence = new CAudioPresence[audioPresence.Length]
            };
            for (var i = 0; i < apCmd.AudioPresence.Length; i++)
                apCmd.AudioPresence[i] = audioPresence[i];

            _CommandConsumer.SendCommand(apCmd);
        }

        /// <summary>
        /// Runs on the worker thread; holding the instance lock for the whole batch keeps
        /// RemoveAllMeters out until the queue is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void ProcessMeterQueue()
        {
            // Starts at zero while the queue is not empty, so the inner loop always sleeps at
            // least once.
            var lastCount = 0;

            while (_MeterQueue.Count > 0)
            {
                // Waits until the queue has stopped growing for 100 ms, so a burst of calls is
                // applied as one batch with a single stop and restart of the reports.
                while (_MeterQueue.Count != lastCount)
                {
                    lastCount = _MeterQueue.Count;
                    Thread.Sleep(100);
                }

                List<MeterItem> item;
                lock (_MeterLockObject)
                {
                    // The queue is copied and cleared under the lock, so callers can keep
                    // enqueueing while the batch is applied.
                    item = _MeterQueue.ToList<MeterItem>();
                    _MeterQueue.Clear();
                }

                Log(MethodBase.GetCurrentMethod().Name, $"Processing {item.Count} meter additions/removals", LogLevel.Debug);
                foreach (var meter in item)
                {
                    if (meter.Add)
                    {
                        // Contains uses MeterItem.Equals, which compares the meter's location,
                        // type and ID, so a repeated add raises the count on the entry already
                        // stored and adds no second entry.
                        if (!_ActiveMeters.Contains(meter))
                        {
                            Log(MethodBase.GetCurrentMethod().Name, "Adding new meter", LogLevel.Debug);
                            _ActiveMeters.Add(meter);
                        }
                        else
                        {
                            Log(MethodBase.GetCurrentMethod().Name, "Incrementing existing meter", LogLevel.Debug);
                            _ActiveMeters.Find(x => x.Equals(meter)).Count++;
                        }
                    }
                    else
                    {
                        // A remove for a meter that is not active is ignored.
                        if (_ActiveMeters.Contains(meter))
                        {
                            var am = _ActiveMeters.Find(x => x.Equals(meter));
                            am.Count--;
                            if (am.Count == 0)
                            {
                                Log(MethodBase.GetCurrentMethod().Name, "Removing meter", LogLevel.Debug);
                                // Remove matches by Equals like Find, so it removes the stored
                                // entry rather than the queued remove item.
                                _ActiveMeters.Remove(meter);
                            }
                        }
                    }
                }
                // Every batch disables the old reports and then sends a new set, even if the batch
                // only changed counts.
                StopMeters();
                // If more requests arrived meanwhile, the outer loop runs again; otherwise the
                // method returns and the thread ends.
                StartMeters();
            }
        }

        private void StartMeters()
        {
            // The old command objects were disabled by StopMeters just before; fresh ones are
            // built here.
            _MeterCmds.Clear();
            var mc = 0;
            // Report numbers start at 1 and rise by one for each full report, so 70 meters make
            // reports 1, 2 and 3 holding 32, 32 and 6 meters.
            ushort report = 1;
            var reportCount = 0;
            var cmdCount = GetCommandCount();
            var cmd = new CMeterCmd[cmdCount];

            for (var i = 0; i < _ActiveMeters.Count; i++)
            {
                // A slot is only filled when a meter goes into it, so with no meters the array
                // keeps one null slot and nothing is sent.
                if (cmd[reportCount] == null)
                {
                    cmd[reportCount] = new CMeterCmd
                    {
                        Enable = 0x01,
                        ReportNumber = (byte)report,
                        SuccessStatus = true,
                        Meter = new CMeter[0]
                    };
                }
                var meters = cmd[reportCount].Meter;
                // The meter array grows by one for each meter; mc is both the index of the new
                // element and the number already in this report.
                Array.Resize(ref meters, cmd[reportCount].Meter.Length + 1);
                cmd[reportCount].Meter = meters;
                cmd[reportCount].Meter[mc++] = _ActiveMeters[i].Meter;
                // Count always matches the length of the Meter array after each add.
                cmd[reportCount].Count = (ushort)cmd[reportCount].Meter.Length;
                // When a report is full the next meter opens the next slot; for 64 meters this
                // leaves the third slot of three null.
                if (mc == _MaxMetersPerReport)
                {
                    reportCount++;
                    report++;
                    mc = 0;
                }
            }
            _MeterCmds.AddRange(cmd);
            foreach (var mcmd in _MeterCmds)
            {
                if (mcmd != null)
                {
                    _CommandConsumer.SendCommand(mcmd);
                }
            }
        }

        private void StopMeters()
        {
            foreach (var mcmd in _MeterCmds)
            {
                if (mcmd != null)
                {
                    // The command objects sent when meters were enabled are changed in place and
                    // sent again with Enable cleared.
                    mcmd.Enable = 0x00;
                    _CommandConsumer.SendCommand(mcmd);
                }
            }
            // Blocks the caller for 200 ms after the disables, before StartMeters or the list
            // clear runs.
            Task.Delay(200).Wait();
        }

        private void StartQ()
        {
            StartTimer();
            // A new worker is only created when none is running; a running worker picks up new
            // entries through its outer loop.
            if (_MeterProcessThread == null || !_MeterProcessThread.IsAlive)
            {
                var meterProc = new ThreadStart(ProcessMeterQueue);
                _MeterProcessThread = new Thread(meterProc) { Name = "MeterManager process meters thread", Priority = ThreadPriority.Normal };
                _MeterProcessThread.Start();
            }
        }

        private void StartTimer()
        {
            if (!_MeterTimer.Enabled)
            {
                _MeterTimer.Enabled = true;
            }
        }

        private void MeterTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // With nothing active the timer switches itself off; StartTimer turns it back on at
            // the next add.
            if (_ActiveAudioPresence.Count + _ActiveGatePresence.Count + _MeterCmds.Count + _ActiveBeamReports.Count == 0)
            {
                _MeterTimer.Enabled = false;
            }
            else
            {
                if (_ActiveAudioPresence.Count > 0)
                {
                    foreach (var ap in _ActiveAudioPresence)
                    {
                        // Each location is resent as its own enable command with a single entry,
                        // not as one combined command.
                        ActivateAudioPresence(new[] { new CAudioPresence { LocationID = ap.LocationID } });
                    }
                }
                if (_ActiveGatePresence.Count > 0)
                {
                    foreach (var ap in _ActiveGatePresence)
                    {
                        ActivateGatePresence(new[] { new CGatePresence { LocationID = ap.LocationID } });
                    }
                }
                // Meter commands are resent as they are; null slots left by GetCommandCount are
                // skipped.
                foreach (var mcmd in _MeterCmds)
                {
                    if (mcmd != null)
                    {
                        _CommandConsumer.SendCommand(mcmd);
                    }
                }
                foreach (var report in _ActiveBeamReports)
                {
                    if (report != null)
                    {
                        _CommandConsumer.SendCommand(report.Report);
                    }
                }
            }
        }

        private void Log(string method, string message, LogLevel level)
        {
            var log = new LogItem
            {
                LogLevel = level,
                Message = "[" + GetType().Name + "] " + method + ": " + message
            };
            _Log.Log(log);
        }

    }

    public class ActivePresence
    {
        /// <summary>
        /// The caller that creates the entry is its first holder, so the count starts at 1.
        /// </summary>
        public ActivePresence(CLocationID locationID)
        {
            LocationID = locationID;
            ReferenceCount = 1;
        }

        public CLocationID LocationID { get; }
        public int ReferenceCount { get; private set; }

        public void AddPresence()
        {
            ReferenceCount++;
        }

        /// <summary>
        /// Returns the count after decrementing, so the caller can tell when the last holder has
        /// left.
        /// </summary>
        public int RemovePresence()
        {
            ReferenceCount--;
            return ReferenceCount;
        }
    }

    public class MeterItem
    {
        public CMeter Meter { get; }
        public bool Add { get; }
        /// <summary>
        /// Only the stored entry in _ActiveMeters is counted; queued items keep the default of 1.
        /// </summary>
        public ushort Count { get; set; } = 1;
        public MeterItem(CMeter meter, bool add)
        {
            // Stores a CMeter built from the given one, not the caller's instance.
            Meter = new CMeter(meter);
            Add = add;
        }

        /// <summary>
        /// Hash codes follow object identity while Equals compares the meter's location, type and
        /// ID, so these items must not be used as keys in a hash-based collection. List lookups
        /// only use Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// A meter is the same meter whatever level it has reported since it was added, so a
        /// remove finds the entry its add made.
        /// </summary>
        public override bool Equals(object obj)
        {

            var temp = obj as MeterItem;
            return temp != null && Meter.LocationID.Equals(temp.Meter.LocationID) && Meter.MeterType == temp.Meter.MeterType && Meter.ID == temp.Meter.ID;
        }
    }

    public class BeamReportItem
    {
        public CBeamReportCmd Report { get; }
        public bool Add { get; }
        public ushort Count { get; set; } = 1;
        public BeamReportItem(CBeamReportCmd meter, bool add)
        {
            // Stores a CBeamReportCmd built from the given one, and that stored command is what is
            // sent and resent.
            Report = new CBeamReportCmd(meter);
            Add = add;
        }

        /// <summary>
        /// Hash codes follow object identity while Equals compares Name, so these items must not be
        /// used as keys in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {

            var temp = obj as BeamReportItem;
            // Two items are equal when their report Names are equal, whatever the other fields of
            // the report hold.
            return temp != null && Report.Name.Equals(temp.Report.Name);
        }
    }
}
