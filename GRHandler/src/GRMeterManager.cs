/*
 * Tracks which meters, audio presence points and gate presence points a device has been asked to
 * report, and keeps re-sending enable commands for them on a fixed timer. Each request method
 * records the connection string, updates its list and sends a matching enable or disable command
 * through the command tunnel, viewed as an IConversionDataTunnel. Meters are keyed by location and
 * meter type; the two presence lists are keyed by location only. Start creates a periodic timer
 * whose static callback leads back to GenerateMeters, which resends enable commands for every
 * stored entry. Stop can send disable commands, then empties the lists and disposes the timer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RmrProtocol_V10;

using BrilaTor;

using HandlerUtils;
using Slf;
using CalsaFen;
using System.Configuration;
using HandlerUtils.ConfigSections;

namespace GRHandler
{
    /// <summary>
    /// Implements IMeterManagerTimp so that the static timer callback can reach GenerateMeters
    /// through the timer's state object.
    /// </summary>
    public class GRMeterManager : IDisposable, IMeterManagerTimp
    {
        /// <summary>
        /// Null while no refresh is scheduled; Start only creates a timer when this is null, and
        /// StopTimer sets it back to null.
        /// </summary>
        private Timer _timer;
        
        /// <summary>
        /// Active meter subscriptions, unique by LocationID plus MeterType; the timer resends all
        /// of them as enable commands.
        /// </summary>
        private List<CMeter> _meters;
        /// <summary>
        /// Active audio presence subscriptions, unique by LocationID alone.
        /// </summary>
        private List<CAudioPresence> _audioPresence;
        /// <summary>
        /// Active gate presence subscriptions, unique by LocationID alone.
        /// </summary>
        private List<CGatePresence> _gatingPresence;
        
        /// <summary>
        /// Sends all commands to the device; every method casts it to IConversionDataTunnel before
        /// sending.
        /// </summary>
        private DataTunnel _commandConsumer;
        /// <summary>
        /// Set by each request method, so the most recent caller's connection string is the one the
        /// timer and Stop use for every list.
        /// </summary>
        private string _connectString;
        private ILogger _logger;

        /// <summary>
        /// The meter list edits in MeterRequest and the timer's copy of that list take this lock.
        /// </summary>
        private readonly object _meterlocker = new object();

        /// <summary>
        /// The audio presence list edits in AddAUP and RemoveAUP and the timer's command from
        /// that list take this lock.
        /// </summary>
        private readonly object _aupLocker = new object();

        /// <summary>
        /// Both the first delay and the repeat period of the refresh timer, in milliseconds, so the
        /// first resend comes 74 seconds after Start.
        /// </summary>
        const Int32 TIMEWAIT = 74000;
        const Int32 DELAYEDSTART = 200;

        /// <summary>
        /// Read once in the constructor; LogMeterManager on it gates every log line in this class.
        /// </summary>
        private HandlerSettings _settings;

        public GRMeterManager(DataTunnel commandConsumer)
        {
            _commandConsumer = commandConsumer;
            _meters = new List<CMeter>();
            _audioPresence = new List<CAudioPresence>();
            _gatingPresence = new List<CGatePresence>();

            _logger = LoggerService.GetLogger();

            // The "as" cast yields null if the HandlerSettings section has another type, and the
            // methods then read LogMeterManager without a null check.
            _settings = ConfigurationManager.GetSection("HandlerSettings") as HandlerSettings;
        }
        
        /// <summary>
        /// Stops with the default reason, then suppresses the finalizer because there is nothing
        /// left for it to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Passes false, and Dispose(bool) does nothing in that case, so a finalized instance
        /// neither stops its timer nor sends commands.
        /// </summary>
        ~GRMeterManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only an explicit Dispose call reaches Stop, and through it the device commands and the
        /// timer disposal.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();
            }
        }

        /// <summary>
        /// Calling this again while a timer exists changes nothing, so repeated requests do not
        /// push back the next scheduled resend.
        /// </summary>
        public void Start()
        {
            if (_timer == null)
            {
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[GRMeterManager][StartTimer] Starting Timer");
                }

                // Passes this as the state so that the static ElapsedCallBack can find the
                // instance; the callback runs on a thread-pool thread every TIMEWAIT milliseconds.
                _timer = new Timer(ElapsedCallBack, this, TIMEWAIT, TIMEWAIT);
            }
        }

        /// <summary>
        /// The reason is treated as bit flags. Disable commands go out only when it includes the
        /// StopMeterCmd bit, while the lists are cleared and the timer stopped for any reason.
        /// </summary>
        public void Stop(EStopMeterTypes reason = EStopMeterTypes.StopAll)
        {
            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][Stop]");
            }

            // A bitwise test: any reason that has the StopMeterCmd bit set, alone or combined with
            // other bits, sends disable commands for every stored subscription.
            if ((EStopMeterTypes.StopMeterCmd & reason) > 0)
            {

                if (_settings.LogMeterManager)
                {
                    _logger.Info("[GRMeterManager][Stop] Sending Stop meter commands to device.");
                }

                var conversionDatatunnel = _commandConsumer as IConversionDataTunnel;

                // When the tunnel cannot send conversions, the method returns here, leaving the
                // lists and the timer as they are.
                if (conversionDatatunnel == null )
                {
                    return;
                }

                // Enable value 0 turns each stored meter off on the device, in the same batches of
                // 32 that enabled them.
                foreach ( var item in GenerateMeterCmds(_meters, 0))
                {
                    conversionDatatunnel.SendCommandToDevice_S(_connectString, DataTunnelCommon.EDataType.Command, item.GetPacketData());
                }

                // MakeAUPCmd returns null for an empty list, hence the null check before sending.
                var auCmd = MakeAUPCmd(_audioPresence, 0);

                if ( auCmd != null )
                {
                    conversionDatatunnel.SendCommandToDevice_S(_connectString, DataTunnelCommon.EDataType.Command, auCmd.GetPacketData());
                }

                var gatingCmd = MakeGatingCmd(_gatingPresence, 0);

                if (gatingCmd != null)
                {
                    conversionDatatunnel.SendCommandToDevice_S(_connectString, DataTunnelCommon.EDataType.Command, gatingCmd.GetPacketData());
                }
            }


            // The lists are emptied after the disable commands are built, because those commands
            // are made from their contents.
            _meters.Clear();
            _audioPresence.Clear();
            _gatingPresence.Clear();

            StopTimer();
        }

        /// <summary>
        /// Disposes the timer without touching the lists. MeterRequest also calls this when its
        /// last meter is removed.
        /// </summary>
        private void StopTimer()
        {
            if ( _settings.LogMeterManager )
            {
                _logger.Info("[GRMeterManager][Stop] Done");
            }

            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        /// <summary>
        /// Static timer callback. It resolves the instance through IMeterManagerTimp and does
        /// nothing if the state object is of some other type.
        /// </summary>
        public static void ElapsedCallBack(Object state)
        {
            var logger = LoggerService.GetLogger();
            var meterManager = state as IMeterManagerTimp;

            if ( meterManager != null )
            {
                meterManager.GenerateMeters(state);
            }
        }

        /// <summary>
        /// Works in three steps: it disables every meter currently stored, applies the request's
        /// additions or removals, then re-enables the whole resulting list. The device therefore
        /// always gets the full set back in batches, with fresh report numbers, rather than just
        /// the changed meters.
        /// </summary>
        public void MeterRequest(string connectStr, CMeterCmd meterCmd)
        {
            _connectString = connectStr;

            IConversionDataTunnel conversionDatatunnel = _commandConsumer as IConversionDataTunnel;

            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][MeterRequest] Meter count is {0} before we stop meters.", _meters.Count);
            }

            // These disable commands are built from the list before this request's changes, so for
            // a removal they still include the meters being removed.
            foreach (var item in GenerateMeterCmds(_meters, 0))
            {
                conversionDatatunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.Handler, _connectString, DataTunnelCommon.EDataType.Command, item.GetPacketData() );
            }


            // Any Enable value other than 1 is handled as a removal.
            if (meterCmd.Enable == 1)
            {
                lock(_meterlocker)
                {
                    foreach (var meter in meterCmd.Meter)
                    {
                        // Entries whose LocationID and MeterType both match count as the same
                        // meter. A duplicate add is ignored, and a meter at the same location with
                        // another type is added separately.
                        var mtr = _meters.Find( item => item.LocationID.Equals(meter.LocationID) && item.MeterType == meter.MeterType );

                        if ( mtr == null )
                        {
                            _meters.Add(meter);

                            if( _settings.LogMeterManager )
                            {
                                _logger.Info("[GRMeterManager][MeterRequest][AddMeters] Adding meter at location {0} {1}", LocationIdHelper.LocationIDToString(meter.LocationID), meter.MeterType);
                            }
                        }
                    }
                }
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[GRMeterManager][MeterRequest][AddMeters] Meter count is {0}", _meters.Count);
                }
            }
            else
            {
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[GRMeterManager][MeterRequest][RemoveMeters]");
                }

                lock (_meterlocker)
                {
                    foreach (var meter in meterCmd.Meter)
                    {
                        // Removes the stored object found by location and type, not the request's
                        // own instance, so a removal works even with a different CMeter object.
                        var mtr = _meters.Find(item => item.LocationID.Equals(meter.LocationID) && item.MeterType == meter.MeterType);

                        if (mtr != null)
                        {
                            _meters.Remove(mtr);
                            
                            if (_settings.LogMeterManager)
                            {
                                _logger.Info("[GRMeterManager][MeterRequest][RemoveMeters] Removing meter at location {0} {1}", LocationIdHelper.LocationIDToString(meter.LocationID), meter.MeterType);
                            }
                        }

                    }
                }
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[GRMeterManager][MeterRequest][RemoveMeters] Meter count is {0}", _meters.Count);
                }
            }

            // Once the last meter has been removed, no enable command is sent and the timer is
            // disposed, even if presence entries are still stored.
            if (_meters.Count() < 1)
            {
                StopTimer();

                return;
            }

            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][MeterRequest] Generate Command for {0} meters in collection.", _meters.Count);
            }

            // Re-enables the complete list, not only the new entries. For example, 40 stored
            // meters give two commands holding 32 and 8 meters, with report numbers 1 and 2.
            foreach (var item in GenerateMeterCmds(_meters, 1))
            {
                conversionDatatunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.Handler, _connectString, DataTunnelCommon.EDataType.Command, item.GetPacketData());
            }


            // The timer starts only after the first enable commands have been sent, so its first
            // resend comes TIMEWAIT milliseconds later.
            Start();
        }

        /// <summary>
        /// Enable equal to 1 adds the entries; any other value removes them.
        /// </summary>
        public void AudioPresenceRequest(string connectionString, CAudioPresenceCmd aupCmd)
        {
            _connectString = connectionString;

            if ( aupCmd.Enable == 1 )
            {
                AddAUP(aupCmd.AudioPresence);
            }
            else
            {
                RemoveAUP(aupCmd.AudioPresence);
            }
        }

        /// <summary>
        /// Unlike MeterRequest, this disables only the locations named in the request, not the
        /// whole stored list, and it leaves the timer running.
        /// </summary>
        private void RemoveAUP(CAudioPresence[] cAudioPresence)
        {
            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][MeterRequest][RemoveAUP]");
            }

            lock (_aupLocker)
            {
                foreach (var audP in cAudioPresence)
                {
                    // Matching is by LocationID only, so a request entry removes whichever stored
                    // entry has that location, whatever its ID.
                    var aup = _audioPresence.Find(item => item.LocationID.Equals(audP.LocationID));

                    if (aup != null)
                    {
                        if (_settings.LogMeterManager)
                        {
                            _logger.Info("[GRMeterManager][MeterRequest][RemoveAUP] Removing audio presence at location {0} {1}", LocationIdHelper.LocationIDToString(audP.LocationID), audP.ID);
                        }

                        _audioPresence.Remove(aup);


                    }
                }
            }
            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][MeterRequest][RemoveAUP] Aup count is {0}", _audioPresence.Count);
            }
            IConversionDataTunnel conversionDatatunnel = _commandConsumer as IConversionDataTunnel;

            // Built from the request array, so locations that were never stored still receive a
            // disable command.
            var auCmd = MakeAUPCmd(cAudioPresence, 0);
            if (auCmd != null && conversionDatatunnel != null)
            {
                conversionDatatunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.Handler, _connectString, DataTunnelCommon.EDataType.Command, auCmd.GetPacketData());
            }
        }

        /// <summary>
        /// Stores new locations, sends an enable command for the request's locations, then makes
        /// sure the refresh timer is running.
        /// </summary>
        private void AddAUP(CAudioPresence[] cAudioPresence)
        {
            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][MeterRequest][AddAUP]");
            }

            lock (_aupLocker)
            {
                foreach (var audP in cAudioPresence)
                {
                    var aup = _audioPresence.Find(item => item.LocationID.Equals(audP.LocationID));

                    if (aup == null)
                    {
                        if (_settings.LogMeterManager)
                        {
                            _logger.Info("[GRMeterManager][MeterRequest][AddAUP] Adding audio presence at location {0} {1}", LocationIdHelper.LocationIDToString(audP.LocationID), audP.ID);
                        }

                        _audioPresence.Add(audP);
                    }
                }
            }
            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][MeterRequest][AddAUP] Aup count is {0}", _audioPresence.Count);
            }

            IConversionDataTunnel conversionDatatunnel = _commandConsumer as IConversionDataTunnel;

            // Enables every location in the request, including ones already stored and so skipped
            // above.
            var auCmd = MakeAUPCmd(cAudioPresence, 1);
            if (auCmd != null && conversionDatatunnel != null)
            {
                conversionDatatunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.Handler, _connectString, DataTunnelCommon.EDataType.Command, auCmd.GetPacketData());
            }

			// Audio presence alone is enough to start the timer, which then also resends the audio
			// list.
			Start();
        }

        /// <summary>
        /// Same Enable rule and flow as AudioPresenceRequest, applied to the gate presence list.
        /// </summary>
        public void GatingPresenceRequest(string connectionString, CGatePresenceCmd gatingPCmd)
        {
            _connectString = connectionString;

            if (gatingPCmd.Enable == 1)
            {
                AddGatingP(gatingPCmd.GatePresence);
            }
            else
            {
                RemoveGatingP(gatingPCmd.GatePresence);
            }
        }

        /// <summary>
        /// Same steps as RemoveAUP for gate presence, but the list edits here are not inside a
        /// lock.
        /// </summary>
        private void RemoveGatingP(CGatePresence[] cGatingPresence)
        {
            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][GatingPresense][RemoveGatingP]");
            }

            foreach (var GateP in cGatingPresence)
            {
                // As with audio presence, the match is by LocationID alone.
                var gFind = _gatingPresence.Find(item => item.LocationID.Equals(GateP.LocationID));

                if (gFind != null)
                {
                    if (_settings.LogMeterManager)
                    {
                        _logger.Info("[GRMeterManager][MeterRequest][RemoveGatingP] Removing gating presence at location {0} {1}", LocationIdHelper.LocationIDToString(GateP.LocationID), GateP.ID);
                    }

                    _gatingPresence.Remove(gFind);


                }
            }
            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][GatingPresense][RemoveGatingP] Aup count is {0}", _gatingPresence.Count);
            }

            IConversionDataTunnel conversionDatatunnel = _commandConsumer as IConversionDataTunnel;

            // The disable command covers every location named in the request, whether or not it
            // was stored.
            var gatingCmd = MakeGatingCmd(cGatingPresence, 0);
            if (gatingCmd != null && conversionDatatunnel != null)
            {
                conversionDatatunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.Handler, _connectString, DataTunnelCommon.EDataType.Command, gatingCmd.GetPacketData());
            }
        }

        /// <summary>
        /// Stores locations not yet present, enables all the request's locations, then starts the
        /// timer if it is not already running.
        /// </summary>
        private void AddGatingP(CGatePresence[] cGatingPresence)
        {
            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][GatingPresense][AddAUP]");
            }

            foreach (var audP in cGatingPresence)
            {
                var gFind = _gatingPresence.Find(item => item.LocationID.Equals(audP.LocationID));

                if (gFind == null)
                {
                    if (_settings.LogMeterManager)
                    {
                        _logger.Info("[GRMeterManager][MeterRequest][AddGatingP] Adding gating presence at location {0} {1}", LocationIdHelper.LocationIDToString(audP.LocationID), audP.ID);
                    }

                    _gatingPresence.Add(audP);
                }
            }
            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][GatingPresense][AddAUP] Aup count is {0}", _audioPresence.Count);
            }

            IConversionDataTunnel conversionDatatunnel = _commandConsumer as IConversionDataTunnel;

            // Built from the request array rather than the stored list, so only the newly
            // requested locations are enabled right away.
            var gatingCmd = MakeGatingCmd(cGatingPresence, 1);

            if (gatingCmd != null && conversionDatatunnel != null)
            {
                conversionDatatunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.Handler, _connectString, DataTunnelCommon.EDataType.Command, gatingCmd.GetPacketData());
            }

            Start();
        }



        /// <summary>
        /// Splits the meters into commands of at most 32. Each command gets fresh CMeter copies
        /// holding only LocationID and MeterType, so the sent objects do not share state with the
        /// stored list. An empty input yields an empty list rather than null.
        /// </summary>
        private IEnumerable<CMeterCmd> GenerateMeterCmds(IEnumerable<CMeter> meters, byte enable)
        {

            var retVal = new List<CMeterCmd>();

            if (meters.Count() > 0)
            {
                // Report numbers start at 1 on every call and rise by one per batch; 70 meters
                // give commands numbered 1, 2 and 3 holding 32, 32 and 6 meters.
                byte reportNumber = 1;
                                
                foreach (var meterGrp in meters.GroupSelect(32))
                {
                    CMeterCmd meterCmd = new CMeterCmd();

                    meterCmd.Enable = enable;

                    meterCmd.Meter = new CMeter[meterGrp.Count()];

                    // A batch never holds more than 32 meters, so the count always fits in a byte.
                    meterCmd.Count = Convert.ToByte(meterGrp.Count());

                    int meterCounter = 0;

                    foreach (var meter in meterGrp)
                    {
                        meterCmd.Meter[meterCounter] = new CMeter();
                        meterCmd.Meter[meterCounter].LocationID = meter.LocationID;

                        meterCmd.Meter[meterCounter].MeterType = meter.MeterType;

                        if (_settings.LogMeterManager)
                        {
                            _logger.Info("[GRMeterManager][GenerateMeterCmds] Adding meter at location {0} Type {1}", LocationIdHelper.LocationIDToString(meter.LocationID), meter.MeterType);
                        }
                        meterCounter++;
                    }
                    meterCmd.ReportNumber = reportNumber++;

                    retVal.Add(meterCmd);
                }
            }

            if (_settings.LogMeterManager)
            {
                _logger.Info("[GRMeterManager][GenerateMeterCmds]Generated {0} meter commands enable is {1}", retVal.Count, enable);
            }

            return retVal;

        }

        /// <summary>
        /// Returns null when the list is empty, so callers can skip sending. Otherwise all
        /// locations go into a single command, copying only LocationID into fresh objects.
        /// </summary>
        private CAudioPresenceCmd MakeAUPCmd(IEnumerable<CAudioPresence> audioPresence, byte enable)
        {
            CAudioPresenceCmd retVal = null;

            if (audioPresence.Count() > 0)
            {
                retVal = new CAudioPresenceCmd();

                retVal.Enable = enable;

                // ToArray is taken once, so the length and the items used for copying come from
                // the same snapshot of the sequence.
                var items = audioPresence.ToArray();
                retVal.AudioPresence = new CAudioPresence[items.Length];
                for (int i = 0; i < items.Length; i++)
                {
                    retVal.AudioPresence[i] = new CAudioPresence();
                    retVal.AudioPresence[i].LocationID = items[i].LocationID;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Same rules as MakeAUPCmd for gate presence: null on an empty list, otherwise one command
        /// with fresh objects holding only LocationID.
        /// </summary>
        private CGatePresenceCmd MakeGatingCmd(IEnumerable<CGatePresence> gatingPresence, byte enable)
        {
            CGatePresenceCmd retVal = null;

            if (gatingPresence.Count() > 0)
            {
                retVal = new CGatePresenceCmd();

                retVal.Enable = enable;

                var items = gatingPresence.ToArray();
                retVal.GatePresence = new CGatePresence[items.Length];
                for (int i = 0; i < items.Length; i++)
                {
                    retVal.GatePresence[i] = new CGatePresence();
                    retVal.GatePresence[i].LocationID = items[i].LocationID;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Timer work: resends enable commands for all three lists so the device keeps reporting.
        /// When the tunnel cannot send, nothing is sent and the timer keeps firing.
        /// </summary>
        public void GenerateMeters(object state)
        {
            IConversionDataTunnel conversionDatatunnel = _commandConsumer as IConversionDataTunnel;

            if ( conversionDatatunnel == null )
            {
                return;
            }

            List<CMeter> meters;
            // Copies the list under the lock and sends from the copy, so MeterRequest can edit
            // _meters during the slow sends without breaking this enumeration.
            lock (_meterlocker)
            {
                meters = _meters.ToList();
            }

            // Each tick rebuilds the batches, so report numbers restart at 1 every time.
            foreach (var item in GenerateMeterCmds(meters, 1))
            {
                conversionDatatunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.Handler, _connectString, DataTunnelCommon.EDataType.Command, item.GetPacketData());

                if ( _settings.LogMeterManager )
                {
                    _logger.Info("[GRMeterManager][GenerateMeters] Sent audio presence command to device");
                }
            }

            CAudioPresenceCmd auCmd;
            // The audio command is fully built under the lock, which keeps AddAUP and RemoveAUP
            // from changing the list while it is copied.
            lock (_aupLocker)
            {
                auCmd = MakeAUPCmd(_audioPresence, 1);
            }

            if ( auCmd != null)
            {
                conversionDatatunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.Handler, _connectString, DataTunnelCommon.EDataType.Command, auCmd.GetPacketData());

                if (_settings.LogMeterManager)
                {
                    _logger.Info("[GRMeterManager][GenerateMeters] Sent audio presence command to device");
                }
            }

            // Built straight from the live gate presence list, with no lock.
            var gatingCmd = MakeGatingCmd(_gatingPresence, 1);

            if (gatingCmd != null)
            {
                conversionDatatunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.Handler, _connectString, DataTunnelCommon.EDataType.Command, gatingCmd.GetPacketData());

                if (_settings.LogMeterManager)
                {
                    _logger.Info("[GRMeterManager][GenerateMeters] Sent gating presence command to device");
                }
            }
        }
    }

    /// <summary>
    /// Batching helper that GenerateMeterCmds uses to split meters into groups of 32.
    /// </summary>
    public static class GroupingExtension
    {
        /// <summary>
        /// Deferred: nothing is grouped until the result is enumerated. A groupSize of zero throws
        /// a DivideByZeroException at that point.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> GroupSelect<T>(this IEnumerable<T> list, int groupSize)
        {
            // Integer division of each item's index sets its group, so with size 32 indices 0–31
            // share key 0 and 32–63 key 1. GroupBy returns groups in order of first key, and items
            // keep their input order.
            return list.Select((t, i) => new { t, i })
                       .GroupBy(x => x.i / groupSize, x => x.t);
        }
    }
}
