using BrilaTor;
using static BrilaTor.DataTunnelCommon;
using EDataType = BrilaTor.DataTunnelCommon.EDataType;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HandlerUtils
{
   /// <summary>
   /// Holds the active level-meter and audio-presence requests for one tunnel. While either list
   /// has entries, both enable commands are sent every TIMEWAIT ms from a timer callback.
   /// </summary>
   public class MeterManager : IMeterManager, IDisposable
   {
      private System.Threading.Timer _timer;

      private List<CMeter> _meters;
      private List<CAudioPresence> _aupMeters;

      private DataTunnel _commandConsumer;
      private string _connectString;

      /// <summary>
      /// This is both the first delay and the period, in milliseconds: one send each second.
      /// </summary>
      private const int TIMEWAIT = 1000;

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="commandConsumer"></param>
      public MeterManager(DataTunnel commandConsumer)
      {
         _commandConsumer = commandConsumer;
         _meters = new List<CMeter>();
         _aupMeters = new List<CAudioPresence>();
      }

      #region IDisposable Members
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      // This exists incase of premature completion, however will never get called in handler context
      ~MeterManager()
      {
         Dispose(false);
      }

      /// <summary>
      /// StopAll runs only when a timer exists, so a manager that never polled sends no disable
      /// commands. The finalizer path does nothing, because everything here is managed.
      /// </summary>
      protected void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (_timer != null)
            {
               // StopAll also disposes the timer and clears the field.
               this.StopAll();
            }

            _meters.Clear();
            _aupMeters.Clear();

         }
      }
      #endregion

      /// <summary>
      /// Provide Meters Readonly list
      /// </summary>
      public IList<CMeter> Meters
      {
         get
         {
            return _meters;
         }
      }

      /// <summary>
      /// Provide AUPMeters readonly list
      /// </summary>
      public IList<CAudioPresence> AUPMeters
      {
         get
         {
            return _aupMeters;
         }
      }

      /// <summary>
      /// Retrieve the CmdConsumer readonly
      /// </summary>
      public DataTunnel CmdConsumer
      {
         get
         {
            return _commandConsumer;
         }
      }

      /// <summary>
      /// Retrieve the ConnectionString
      /// </summary>
      public string ConnectString
      {
         get
         {
            return _connectString;
         }
      }

      /// <summary>
      /// If All the Meters complete and no Aup Meters
      /// stop the timer if running.
      /// </summary>
      private void StopTimer()
      {
         // The timer stops only when both lists are empty, so an active audio-presence request
         // keeps meter polling alive, and the reverse.
         if (AUPMeters.Count() < 1 && Meters.Count() < 1 && _timer != null)
         {
            _timer.Dispose();
            _timer = null;
         }
      }

      /// <summary>
      /// Send CMeterCmd and CAudioPresenceCmd with 0 Enables
      /// </summary>
      public void StopAll()
      {
         // Send one last time with 0s
         CMeterCmd cmd = MakeMeterCmd(this.Meters, 0);

         LoggerService.GetLogger().Debug("[MeterManager] StopAll sending data.");
         // ConnectString is whatever the latest MeterRequest or AudioPresenceRequest set, and it
         // is null if neither has been called.
         CmdConsumer.SendCommandToDevice(ConnectString, EDataType.TCPClient, C1Packet.PacketToByteArray(cmd.GetPacketData()));

         CAudioPresenceCmd aupCmd = MakeAUPCmd(_aupMeters, 0);
         CmdConsumer.SendCommandToDevice(ConnectString, EDataType.TCPClient, C1Packet.PacketToByteArray(aupCmd.GetPacketData()));

         // done
         if (this._timer != null)
         {
            this._timer.Dispose();
            this._timer = null;
         }
      }

      /// <summary>
      /// Elapsed Callback
      /// </summary>
      /// <param name="state"></param>
      public static void ElapsedCallBack(object state)
      {
         // The state is the manager passed when the timer was created; any other object makes the
         // tick do nothing. Callbacks run on thread-pool threads.
         MeterManager obj = state as MeterManager;
         if (obj != null)
         {
            LoggerService.GetLogger().Debug("[MeterManager] ElapsedCallBack sending data.");

            // Each tick sends both commands with enable 1, even when one of the lists is empty.
            CMeterCmd cmd = MakeMeterCmd(obj.Meters, 1);
            obj.CmdConsumer.SendCommandToDevice(obj.ConnectString, EDataType.TCPClient, C1Packet.PacketToByteArray(cmd.GetPacketData()));

            CAudioPresenceCmd aupCmd = MakeAUPCmd(obj.AUPMeters, 1);
            obj.CmdConsumer.SendCommandToDevice(obj.ConnectString, EDataType.TCPClient, C1Packet.PacketToByteArray(aupCmd.GetPacketData()));
         }

      }

      /// <summary>
      /// Address the MeterFlags Enable = 0
      /// </summary>
      /// <param name="connectStr"></param>
      /// <param name="meterCmd"></param>
      public void MeterRequest(string connectStr, CMeterCmd meterCmd)
      {
         this._connectString = connectStr;

         // Only exactly 1 enables; any other value removes the listed meters.
         if (1 == meterCmd.Enable)
            AddMeters(meterCmd.Meter);
         else
            RemoveMeters(meterCmd.Meter);
      }

      /// <summary>
      /// Remove Meters matching location and meter type
      /// </summary>
      /// <param name="cMeter"></param>
      private void RemoveMeters(CMeter[] cMeter)
      {
         // look for each meter <= this behavior may change, that a partial removal should do nothing ??
         foreach (var m in cMeter)
         {
            // A meter is identified by location and meter type together. Requests for meters that
            // are not present are ignored.
            CMeter item = _meters.Find(delegate(CMeter existing) { return existing.LocationID.Equals(m.LocationID) && existing.MeterType == m.MeterType; });

            if (item != null)
            {
               _meters.Remove(item);
            }
         }

         StopTimer();
      }

      /// <summary>
      /// Add Meters specified
      /// </summary>
      /// <param name="meters"></param>
      public void AddMeters(CMeter[] meters)
      {
         foreach (var m in meters)
         {
            // The same location and meter type is never added twice.
            CMeter item = _meters.Find(delegate(CMeter existing) { return existing.LocationID.Equals(m.LocationID) && existing.MeterType == m.MeterType; });

            if (item == null)
            {
               _meters.Add(m);
            }
         }

         // One timer is created and shared with audio-presence polling.
         if (this._timer == null)
         {
            this._timer = new System.Threading.Timer(new System.Threading.TimerCallback(ElapsedCallBack), this, MeterManager.TIMEWAIT, MeterManager.TIMEWAIT);
         }
      }

      /// <summary>
      /// AUP Request
      /// </summary>
      /// <param name="connectionString"></param>
      /// <param name="aupCmd"></param>
      public void AudioPresenceRequest(string connectionString, CAudioPresenceCmd aupCmd)
      {
         // The connect string is shared with meter polling, and the latest request overwrites it.
         this._connectString = connectionString;

         // NOTE AUP is at a global level, so only two request can exist using Meters.AUP = 2 once
         if (1 == aupCmd.Enable)
            AddAUP(aupCmd.AudioPresence);
         else
            RemoveAUP(aupCmd.AudioPresence);
      }

      /// <summary>
      /// Remove AUP Meters
      /// </summary>
      /// <param name="cAudioPresence"></param>
      private void RemoveAUP(CAudioPresence[] cAudioPresence)
      {
         // look for each meter <= this behavior may change, that a partial removal should do nothing ??
         foreach (var m in cAudioPresence)
         {
            CAudioPresence item = _aupMeters.Find(delegate(CAudioPresence existing) { return existing.LocationID.Equals(m.LocationID); });

            if (item != null)
            {
               _aupMeters.Remove(item);
            }
         }

         // Global Requests only
         // Meters can only be requested by M.AUP = 1, RM2_V3 currently prevents from calling DM.HandlerAction(REQUESTMETER(ctype=AUP))
         _aupMeters.Clear();

         // With the audio-presence list now empty, the timer stops only if no level meters remain.
         StopTimer();
      }

      /// <summary>
      /// Add in AUP Meters
      /// </summary>
      /// <param name="cAudioPresence"></param>
      private void AddAUP(CAudioPresence[] cAudioPresence)
      {
         // Entries are default placeholders for the single global request; StopTimer only checks
         // how many there are.
         // Global Requests only
         // Meters can only be requested by M.AUP = 1, RM2_V3 currently prevents from calling DM.HandlerAction(REQUESTMETER(ctype=AUP))
         _aupMeters.Add(new CAudioPresence());

         if (this._timer == null)
         {
            // this is a setup that just rx's the data back from the tunnel, so we don't need to share
            this._timer = new System.Threading.Timer(new System.Threading.TimerCallback(ElapsedCallBack), this, MeterManager.TIMEWAIT, MeterManager.TIMEWAIT);
         }
      }

      /// <summary>
      /// Make a CMeteCmd for the specified Meter
      /// </summary>
      /// <param name="meters"></param>
      /// <param name="enable"></param>
      /// <returns></returns>
      public static CMeterCmd MakeMeterCmd(IList<CMeter> meters, byte enable)
      {
         CMeterCmd meter = new CMeterCmd();
         meter.Enable = enable;
         meter.Meter = meters.ToArray();
         meter.Count = (ushort)meters.Count;

         return meter;
      }

      /// <summary>
      /// Makes the AUP command
      /// </summary>
      /// <param name="audioP"></param>
      /// <returns></returns>
      public static CAudioPresenceCmd MakeAUPCmd(IList<CAudioPresence> audioP, byte enable)
      {
         CAudioPresenceCmd aupCmd = new CAudioPresenceCmd();
         aupCmd.Enable = enable;

         return aupCmd;
      }

      /// <summary>
      /// Start the Meters, needed by GR for Unsolicited Messaging until/unless the callback/socket conn strings go away
      /// </summary>
      public void StartAll()
      { }

   }
}
