using RmrProtocol_V10;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using TNConfigurationView;
using TNGPIOConfig.Properties;
using Common.Dialogs;
using Model.Utilities;
using Slf;
using System;

namespace TNGPIOConfig.ViewModels
{
    /// <summary>
    /// This class is an extension to GPIOFlyWeight. It queries to online respective pin state (high/low) from RmrProtocol
    /// </summary>
    public class StackQueryBuffer : ViewModelSupport.ViewModelBase
    {
        private List<TrackingPacket> trackingBuffer;
        private uint comEventSubscriptionId;
        /// <summary>
        /// Timeouts are in milliseconds, as System.Timers.Timer takes them: 500 for ordinary
        /// commands, 2000 for preset updates.
        /// </summary>
        private int genericTimeOut = 500;
        private int presetTimeOut = 2000;
        /// <summary>
        /// The lock is static, so every instance shares it, although each instance has its own
        /// buffer.
        /// </summary>
        private static object _listLock = new object();
        private ICommunicationManager commManager;
        private IncomingCmdDelegate incomingCmdDelegate;

        private StackQueryBuffer()
        {
            trackingBuffer = new List<TrackingPacket>();
        }

        public StackQueryBuffer(ICommunicationManager commManager) : this()
        {
            this.commManager = commManager;
        }

        public bool PinQueryFromStackPending => (trackingBuffer.Count > 0) ? true : false;

        public IncomingCmdDelegate IncomingCmdDelegate { get => incomingCmdDelegate; protected set => incomingCmdDelegate = value; }

        public uint ComEventSubscriptionId => comEventSubscriptionId;

        /// <summary>
        /// Method that allows external classes the send command to a stack, and track the stack response. Includes time bound support
        /// if time expires without a response, the command is next time. Will also accept multiple number of dispatches not caring
        /// if command was already in track buffer (due to processing on separate threads presently)
        /// </summary>
        internal void AddForTracking(IRCommand cCommand)
        {
            TrackingPacket trackPacket = null;

            CRunCommand presetCommand = cCommand as CRunCommand;

            //Preset update onto master is anticipated to take upto 2 sec depending on the number of preset configs
            //Leave other area timeouts at 0.5 sec
            if (presetCommand != null && presetCommand.CommandName.Contains("|"))
            {
                trackPacket = new TrackingPacket(presetTimeOut, cCommand);
            }
            else
            {
                trackPacket = new TrackingPacket(genericTimeOut, cCommand);
            }

            LockAndAddItem(trackPacket);

            // Subscribes on first use only; a zero id is read as not yet subscribed.
            if (comEventSubscriptionId == 0)
            {
                commManager.SubscribeToIncomingCommands(CommandSubscriptionType.eAllCommands, IncomingCmdDelegate, out comEventSubscriptionId);
            }

            TrackingPacket firstItem = LockAndGetFirstItem();

            // Sends the head packet only when its timer is not running, i.e. nothing is in flight;
            // otherwise the packet waits until the head expires or is answered.
            if (firstItem?.IsValid == false) //do not disturb the ongoing processing. Wait till its resolved before adding next one
            {
                SendCommandToStack(firstItem);
            }
        }

        /// <summary>
        /// This is called when either the trackPacket timer elapses, or the response is received from stack. Do remove the event handler registration
        /// Discussion: Doing timer to track time out. Trying weak events would ideally not suffice if timers are involved. Has to be handled explicitly
        /// </summary>
        /// <param name="packet"></param>
        private void TrackPacket_ExpiryNotifier(TrackingPacket packet)
        {
            // Runs on a timer thread; the handler is removed first so the packet cannot notify
            // twice.
            packet.ExpiryNotifier -= TrackPacket_ExpiryNotifier;

            LockAndRemoveItem(packet);

            TrackingPacket nextPacketInLine = LockAndGetFirstItem();
      
            // The next packet in line is sent, so queued commands drain one by one through expiry
            // or reply.
            if (nextPacketInLine != null)
            {
                SendCommandToStack(nextPacketInLine);
            }
        }

        /// <summary>
        /// Subroutine invoked in AddForTracking method. Can also be called from TpList event handler that watches timer expiry.
        /// Also, does not care which thread. Can be STA or non UI thread. Once command is sent, starts the expiry timer.
        /// 
        /// This command no longer works from Dispatcher.
        /// </summary>
        /// <param name="trackPacket"></param>
        private void SendCommandToStack(TrackingPacket trackPacket)
        {
            trackPacket.ExpiryNotifier += TrackPacket_ExpiryNotifier;
            bool commExecStatus = commManager.SendCommand(trackPacket.CCommand);
            // The timer starts even when sending fails, but the packet is then removed and
            // unhooked, so its expiry no longer reaches this class.
            trackPacket.StartTimer();

            //If the result is failed (eg. the com port was closed).. then go to the next command. eventually system will come back 
            //(.e.g. when communication port is closed and reopened, the only way is to keep trying until we get the callback)
            if (!commExecStatus)
            {
                trackPacket.ExpiryNotifier -= TrackPacket_ExpiryNotifier;
                LockAndRemoveItem(trackPacket);
                C1MessageBox.Show(Resources.SendCommandFailedMessage, TNConfigurationView.Properties.Resources.Error);
                MyDebug.WriteLine("GPIOFlyWeight", "QueryOnlineState",
                    "Failed to send command to stack", LogLevel.Error);
                TrackingPacket nextPacketInLine = LockAndGetFirstItem();
                if (nextPacketInLine != null)
                {
                    SendCommandToStack(nextPacketInLine);
                }
                return;
            }
        }

        /// <summary>
        /// Method that allows callback from the Main Event handler suscribing method. For every callback recieved from stack, the trackingBuffer would be checked
        /// if any of the internal timers for tacked commands is awaiting a response corresponding to the response
        /// </summary>
        /// <param name="rCommand"></param>
        internal void CallBackFromStack(IRCommand rCommand)
        {
            // The buffer is copied under the lock, and the queries run on that copy.
            if (trackingBuffer.Count > 0)
            {
                List<TrackingPacket> snapshot;
                lock (_listLock)
                {
                    snapshot = trackingBuffer.ToList();
                }

                List<TrackingPacket> trackingCommands; //for unsolicited comman

                // A packet is answered when it and the reply share a LocationID, whether each is a
                // set or a get; all four pairings are checked.
                trackingCommands = (from com in snapshot
                                    where (com.CCommand is CSetValue && rCommand as CSetValue != null && (com.CCommand as CSetValue).LocationID.Equals((rCommand as CSetValue).LocationID))
                                    select com).ToList();

                List<TrackingPacket> pinHighCommands;

               pinHighCommands = (from com in snapshot
                                  where (com.CCommand is CGetValue && rCommand as CGetValue != null && (com.CCommand as CGetValue).LocationID.Equals((rCommand as CGetValue).LocationID))
                                   select com).ToList();

                List<TrackingPacket> pinBodyCommands;

                pinBodyCommands = (from com in snapshot
                                     where (com.CCommand is CSetValue && rCommand as CGetValue != null && (com.CCommand as CSetValue).LocationID.Equals((rCommand as CGetValue).LocationID))
                                     select com).ToList();

                List<TrackingPacket> pinLowCommands;

                pinLowCommands = (from com in snapshot
                                   where (com.CCommand is CGetValue && rCommand as CSetValue != null && (com.CCommand as CGetValue).LocationID.Equals((rCommand as CSetValue).LocationID))
                                   select com).ToList();

                // A removed packet's timer is stopped on removal, and the next idle packet in line
                // is sent afterwards.
                foreach (TrackingPacket command in trackingCommands)
                {
                    command.ExpiryNotifier -= TrackPacket_ExpiryNotifier; // since packet callback recieved, remove event registration
                    LockAndRemoveItem(command);
                }

                foreach (TrackingPacket command in pinHighCommands)
                {
                    command.ExpiryNotifier -= TrackPacket_ExpiryNotifier; // since packet callback recieved, remove event registration
                    LockAndRemoveItem(command);
                }

                foreach (TrackingPacket command in pinBodyCommands)
                {
                    command.ExpiryNotifier -= TrackPacket_ExpiryNotifier; // since packet callback recieved, remove event registration
                    LockAndRemoveItem(command);
                }

                foreach (TrackingPacket command in pinLowCommands)
                {
                    command.ExpiryNotifier -= TrackPacket_ExpiryNotifier; // since packet callback recieved, remove event registration
                    LockAndRemoveItem(command);
                }

                TrackingPacket nextPacketInLine = LockAndGetFirstItem();
                if (nextPacketInLine?.IsValid == false)
                {
                    SendCommandToStack(nextPacketInLine);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The timers are disposed, but the buffer keeps the packets.
            foreach (TrackingPacket trackingPacket in trackingBuffer)
            {
                trackingPacket.ExpiryNotifier -= TrackPacket_ExpiryNotifier;
                trackingPacket.Dispose();
            }
        }

        #region Thread Safe Async Lock (Buffer handling)
        private void LockAndRemoveItem(TrackingPacket trackingPacket)
        {
            lock (_listLock)
            {
                trackingBuffer.Remove(trackingPacket);
            }
            trackingPacket.Dispose();

            RaisePropertyChanged(nameof(PinQueryFromStackPending));
        }

        private void LockAndAddItem(TrackingPacket trackingPacket)
        {
            lock (_listLock)
            {
                trackingBuffer.Add(trackingPacket);
            }

            RaisePropertyChanged(nameof(PinQueryFromStackPending));
        }

        private TrackingPacket LockAndGetFirstItem()
        {
            TrackingPacket firstItem = null;
            lock (_listLock)
            {
                if (trackingBuffer.Count > 0)
                {
                    firstItem = trackingBuffer.FirstOrDefault();
                }
            }

            return firstItem;
        }
        #endregion
    }

    /// <summary>
    /// A command with a one-shot timeout; ExpiryNotifier fires from a thread-pool thread when the
    /// time runs out.
    /// </summary>
    internal class TrackingPacket : IDisposable
    {
        System.Timers.Timer trackTimer;
        int timeOut;
        IRCommand cCommand;
        internal delegate void ExpiryHandler(TrackingPacket packet);
        internal event ExpiryHandler ExpiryNotifier;

        internal TrackingPacket(int timeOut, IRCommand cCommand)
        {
            this.timeOut = timeOut;
            this.cCommand = cCommand;


            trackTimer = new System.Timers.Timer(timeOut);
            trackTimer.Elapsed += TrackTimer_Elapsed;
        }

        
        private void TrackTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping first makes IsValid false before handlers run, so AddForTracking sees an
            // idle head.
            trackTimer.Stop();
            ExpiryNotifier?.Invoke(this);
        }

        /// <summary>
        /// True only while the timer runs, i.e. from StartTimer until expiry.
        /// </summary>
        internal bool IsValid => trackTimer.Enabled;

        public IRCommand CCommand => cCommand;

        internal void StartTimer()
        {
            trackTimer.Start(); //The timer would correspond to the CommandQueryPin cmd packet sent to stack
        }

        public void Dispose()
        {
            trackTimer.Dispose();
        }
    }
}
