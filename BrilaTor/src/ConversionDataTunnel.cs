/*
 * Translates between Roomr-style SPacket commands and the EPA byte frames carried by the base
 * DataTunnel, in both directions. Outbound, SendCommandToDevice_S converts a packet with the
 * converter for the device family, puts the bytes on _sendQueue, and a thread-pool worker drains
 * that queue into base.SendCommandToDevice. Inbound, the base hands raw buffers to
 * DeviceTunnel_DataReceived; a dedicated receive thread splits them into whole messages and feeds
 * them through _epaSmartQ to workers that convert them back and raise IRCommandReceive or
 * DataReceived_S. ConnectToDevice_S sets the device family, device identity, quit flag and
 * optional heartbeat timer, and disconnects undo that state.
 */
using CalsaFen;
using Common.Interfaces;
using static BrilaTor.DataTunnelCommon;
using EPPT2RoomR_V3;
using LocatorUtils;
using LocatorUtils.ConfigSections;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Timers;
using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;
using SPacket = RmrProtocol_V10.C1Packet.SPacket;
using EDataType = BrilaTor.DataTunnelCommon.EDataType;
using Constants = RmrProtocol_V10.Constants;

namespace BrilaTor
{
    public class ConversionDataTunnel : DataTunnel, IConversionDataTunnel, IDataTunnelExtension, IHaveIRCommandReceive, IDisposable
    {
        /// <summary>
        /// Guards _sendQueue, so concurrent ProcessSendQueue workers dequeue one buffer at a time.
        /// </summary>
        private readonly object _sendlocker = new object();
        /// <summary>
        /// Guards _recvQueue, and is also the monitor the receive thread waits on in ProcessRecv
        /// and that DeviceTunnel_DataReceived pulses.
        /// </summary>
        private readonly object _recvlocker = new object();

        private readonly ThreadPriority _recvThreadPriority = ThreadPriority.AboveNormal;
        /// <summary>
        /// Chooses the conversion path in the Kernel setter, ConvertDataFromRoomR and the heartbeat
        /// check; the constructor sets it and ConnectToDevice_S overwrites it.
        /// </summary>
        private CalsaFen.C1LocatorCommon.EDeviceType _DeviceFamily;
        /// <summary>
        /// Read by HeartBeatTimeoutTimer_Elapsed to measure how long the device has been silent;
        /// StartHeartBeatTimer sets it to now.
        /// </summary>
        private DateTime _timeOfLastReceivedMessage;
        /// <summary>
        /// Set on connect and after each queued send, so HeartBeatTimer_Elapsed sends a heartbeat
        /// only when the link has been idle long enough.
        /// </summary>
        private DateTime _timeOfLastSentMessage;

        /// <summary>
        /// Counts timeout ticks on which the silence exceeded CDTHeartBeatMissedInterval;
        /// StartHeartBeatTimer resets it to zero when it builds a timer, and reaching
        /// CDTHeartBeatMissedCount triggers a disconnect.
        /// </summary>
        private int _missedHeartBeatCount;

        /// <summary>
        /// Holds framed inbound messages between RouteMessage2 and ProcessReceiveQueue; only the
        /// three-argument constructor assigns it, and its concrete type depends on the device
        /// family and CSV major version.
        /// </summary>
        private MidaNia.IEPASmartQueue _epaSmartQ;

        /// <summary>
        /// Non-generic queues of EPAMsgBuffer; every Enqueue and Dequeue happens under the matching
        /// locker.
        /// </summary>
        private Queue _recvQueue;
        private Queue _sendQueue;
        private Thread _recvThread;
        /// <summary>
        /// Loop flag for the receive thread: ConnectToDevice_S clears it, and DisconnectFromDevice
        /// and DeviceTunnel_DeviceDisconnected_S set it.
        /// </summary>
        private bool _QuitThread;

        /// <summary>
        /// Passed to _Converter when converting in either direction and to PrintEpaPacket for
        /// logging.
        /// </summary>
        private CVTable _vtable;

        /// <summary>
        /// Command converter for both old Roomr and AGDM3 command sets.
        /// </summary>
        private IRoomrConverter _Converter;

        /// <summary>
        /// _heartBeatTimer drives outbound heartbeats; _heartBeatTimeoutTimer's handler counts
        /// missed replies. Both are released by KillHeartBeatTimer.
        /// </summary>
        private System.Timers.Timer _heartBeatTimer = null;
        private System.Timers.Timer _heartBeatTimeoutTimer = null;
        /// <summary>
        /// Captured by StartHeartBeatTimer; heartbeat sends use it, and so does ConvertAndSend when
        /// it reports inbound commands.
        /// </summary>
        private string _connectionString;
        public event DataReceivedDelegate_S DataReceived_S;

        public event DisconnectedDelegate DeviceDisconnected_S;

        /// <summary>
        /// Loaded from the CDataTunnelSettings configuration section; its flags gate logging, the
        /// heartbeat, message-framing dumps and the handling of unknown messages.
        /// </summary>
        private CDataTunnelSettings _cdtSettings;

        /// <summary>
        /// Its Major component decides whether the heartbeat starts (3 or higher) and is passed to
        /// PrintEpaPacket for AGDM3/HD logging; it is forced to 3.0 for eEPP500.
        /// </summary>
        private Version _csvVersion;

        private CKernel _kernel;

        /// <summary>
        /// Event handler to handle data tunnel
        /// IR command
        /// </summary>
        public event IHaveIRCommandInterfaceDelegate IRCommandReceive;

        /// <summary>
        /// Shared setup for every public constructor: queues, loggers and settings are ready before
        /// any derived field is set.
        /// </summary>
        protected ConversionDataTunnel()
        {

            // Command version 9 matches the WelsaTro packet format used here.
            CommandVersion = 9;
            _recvQueue = new Queue();
            _sendQueue = new Queue();

            _recvLogger = LoggerService.GetLogger("network.conversiondt.recieve");
            _sendLogger = LoggerService.GetLogger("network.conversiondt.send");

            try
            {
                // The as-cast gives null when the section is of another type; a malformed section
                // throws ConfigurationException instead, which is logged below. In both cases
                // _cdtSettings stays null.
                _cdtSettings = ConfigurationManager.GetSection("CDataTunnelSettings") as CDataTunnelSettings;
            }
            catch (ConfigurationException ce)
            {
                LoggerService.GetLogger().Error("[ConvergeDeviceTunnel][ConversionDataTunnel] Error {0} ", ce.ToString());

            }
        }

        /// <summary>
        /// eEPP500 is the default family when none is given. This constructor leaves _Converter and
        /// _epaSmartQ unset.
        /// </summary>
        public ConversionDataTunnel(CalsaFen.C1LocatorCommon.EDeviceType deviceType = CalsaFen.C1LocatorCommon.EDeviceType.eEPP500)
            : this()
        {
            _DeviceFamily = deviceType;
        }

        /// <summary>
        /// Picks the CSV version and the smart-queue type. For example, eAGDM3 with version 4.2
        /// keeps 4.2 and gets EPASmartQueueV4, while eEPP500 with any version gets 3.0 and
        /// EPASimpleQueue.
        /// </summary>
        public ConversionDataTunnel(
            IRoomrConverter _Converter1, CalsaFen.C1LocatorCommon.EDeviceType deviceType, Version versionData)
            : this(deviceType)
        {
            _csvVersion = new Version(versionData.ToString());
            _Converter = _Converter1;
            if (deviceType == CalsaFen.C1LocatorCommon.EDeviceType.eEPP500)
            {
                _csvVersion = new Version(3, 0);
                _epaSmartQ = new MidaNia.EPASimpleQueue();
                return;
            }

            // The checks run from the highest major down, so 7 maps to V5, 4 to V4, 3 to V3, and 1
            // or 2 to the base EPASmartQueue; major 0 matches no branch and leaves _epaSmartQ
            // unassigned.
            if (versionData.Major >= 5)
            {
                _epaSmartQ = new MidaNia.EPASmartQueueV5();
                return;
            }

            if (versionData.Major >= 4)
            {
                _epaSmartQ = new MidaNia.EPASmartQueueV4();
                return;
            }

            if (versionData.Major == 3)
            {
                _epaSmartQ = new MidaNia.EPASmartQueueV3();
                return;
            }

            if (versionData.Major >= 3)
            {
                _epaSmartQ = new MidaNia.EPASmartQueueV3();
                return;
            }

            if (versionData.Major == 2 || versionData.Major == 1)
            {
                _epaSmartQ = new MidaNia.EPASmartQueue();
                return;
            }

        }

        /// <summary>
        /// The finalizer runs the same Dispose path as an explicit call, which ends in
        /// base.Dispose.
        /// </summary>
        ~ConversionDataTunnel()
        {
            Dispose();
        }

        #region IDisposable Members

        override public void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the override, so disposing through
        /// IDisposable also reaches base.Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }
        #endregion

        #region IConversionDataTunnel Members

        public ushort CommandVersion
        {
            get;
            set;
        }

        public uint DeviceID
        {
            get;
            set;

        }

        public ushort DeviceType
        {
            get;
            set;

        }

        /// <summary>
        /// The setter pushes the kernel into the converter for the current family: the static
        /// CommandConverter for eEPP500 and the instance _Converter for every other family. For
        /// those other families _Converter must already exist, which means the three-argument
        /// constructor was used. A null value is passed through in both cases.
        /// </summary>
        public CKernel Kernel
        {
            get
            {
                return _kernel;
            }
            set
            {
                if (_DeviceFamily == EDeviceType.eEPP500)
                {
                    if (value != null)
                    {
                        CommandConverter.Kernel = value;
                    }
                    else
                    {
                        CommandConverter.Kernel = null;
                    }
                }
                else
                {
                    if (value != null)
                    {
                        _Converter.Kernel = value;
                    }
                    else
                    {
                        _Converter.Kernel = null;
                    }
                }
                _kernel = value;
            }
        }

        /// <summary>
        /// The getter returns the stored instance itself.
        /// </summary>
        public CVTable VTable
        {
            get
            {
                return _vtable;
            }
            // Stores a CVTable built from the given one through its constructor, not the caller's
            // instance; null clears the table.
            set
            {
                if (value != null)
                {
                    _vtable = new CVTable(value);
                }
                else
                {
                    _vtable = null;
                }
            }
        }
        public Dictionary<string, Constants.EDataType> GroupTypes { get; set; }

        #endregion

        /// <summary>
        /// Order matters here: the quit flag is reset, the family and the device type and ID from
        /// the connect packet are recorded, and then the connect packet is converted. The base
        /// connection is attempted only if conversion succeeds; otherwise ConnectionFailure is
        /// returned.
        /// </summary>
        public EStatusValue ConnectToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType devType, string connectionString, SPacket data, string userName = "", string password = "")
        {
            EStatusValue rceEstatus = EStatusValue.ConnectionFailure;
            bool success = false;
            byte[] newData = null;

            _QuitThread = false;

            _sendLogger.Debug("[ConversionDT] Sending connection request");

            _DeviceFamily = devType;

            GetInfoFromConnectPacket(data);

            // success is passed by ref and also assigned from the return value; both carry the
            // same result.
            success = ConvertDataFromRoomR(devType, data, ref success, ref newData, true);

            if (success)
            {
                rceEstatus = base.ConnectToDevice(devType, connectionString, newData, userName, password);
            }

            // The heartbeat start does not depend on rceEstatus. For example, eHD with version 3.1
            // and TCPHeartBeatEnabled starts the timer, while eEPP500 never does.
            if (_cdtSettings.TCPHeartBeatEnabled)
            {
                if (_DeviceFamily == EDeviceType.eAGDM3 || _DeviceFamily == EDeviceType.eHD)
                {
                    if (_csvVersion.Major >= 3)
                    {
                        StartHeartBeatTimer(connectionString);
                    }
                }
            }

            // Stamps the connect time, so the first heartbeat tick measures idle time from the
            // connection.
            _timeOfLastSentMessage = DateTime.Now;

            return rceEstatus;
        }

        /// <summary>
        /// This overload returns DataSendFailed without converting or sending anything.
        /// </summary>
        public EStatusValue SendCommandToDevice_S(string connectionString, EDataType dataType, SPacket data)
        {
            _sendLogger.Error("[CDT] SendCommandToDevice_S ALWAYS FAILS.");
            return EStatusValue.DataSendFailed;
        }

        /// <summary>
        /// Converts the packet and queues the bytes, then returns MessagePending right away. The
        /// outcome of the actual send is not reported to the caller, and a conversion exception is
        /// logged and treated as a failure.
        /// </summary>
        public EStatusValue SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType devType, string connectionString, EDataType dataType, SPacket data)
        {
            var logger = LoggerService.GetLogger();
            EStatusValue rceEstatus = EStatusValue.DataSendFailed;

            bool success = false;
            byte[] newData = null;

            try
            {
                success = ConvertDataFromRoomR(devType, data, ref success, ref newData, true);
            }
            catch (Exception ex)
            {
                logger.Error("[ConvergeDeviceTunnel][SendCommandToDevice_S] Error {0} ", ex.ToString());
                _sendLogger.Warn("ConvertDataFromRoomR threw an exception {0}", ex.ToString());
            }

            if (success && newData != null)
            {
                // The buffer records the caller's connection string, family and dataType, so
                // ProcessSendQueue can send it later without any other context.
                EPAMsgBuffer dtb = new EPAMsgBuffer(newData, (uint)newData.Length,
                 connectionString, devType, EStatusValue.Success, dataType);

                lock (_sendlocker)
                {
                    _sendQueue.Enqueue(dtb);
                    Monitor.Pulse(_sendlocker);
                }

                // Each call schedules one worker, and a worker drains as many buffers as it finds,
                // so several workers may run at once; the locked dequeue hands each buffer to a
                // single worker.
                ThreadPool.QueueUserWorkItem(ProcessSendQueue);

                return EStatusValue.MessagePending;
            }
            else
            {
                // Reached only when conversion failed or produced no bytes; the payload type in
                // the log shows which command could not be translated.
                if (newData == null || !success)
                {
                    logger.Error("[ConvergeDeviceTunnel][SendCommandToDevice_S] Failed to translate command type of {0}", data.Payload.Header.PayloadType);
                }
            }

            return rceEstatus;
        }

        /// <summary>
        /// Logs a readable dump when LogEPACommands is set, using the CSV version that IsDataEPA
        /// reads from the bytes but always printing as eAGDM3. The bytes go to the base unchanged.
        /// </summary>
        override public EStatusValue SendCommandToDevice(string connectionString, EDataType dataType, byte[] data)
        {
            Tuple<CalsaFen.C1LocatorCommon.EDeviceType, ushort> eDevCsvVers = CalsaFen.C1LocatorCommon.IsDataEPA(data);

            if (_cdtSettings.LogEPACommands)
            {
                _sendLogger.Debug(CalsaFen.C1LocatorCommon.PrintEpaPacket(false, data, CalsaFen.C1LocatorCommon.EDeviceType.eAGDM3, eDevCsvVers.Item2, Kernel, VTable));
            }

            LoggerService.GetLogger().Debug("[ConversionDataTunnel] SendCommandToDevice override sending data.");
            return base.SendCommandToDevice(connectionString, dataType, data);
        }

        /// <summary>
        /// Worker for the send queue. It keeps looping while the last dequeued buffer is non-null
        /// and the queue still holds items, and sends each buffer through the base class.
        /// </summary>
        private void ProcessSendQueue(object state)
        {
            if (_cdtSettings.LogQueueOperations)
            {
                _sendLogger.Debug("[CDT] ProcessSendQueue entering Send Queue count before dequeue {0}", _sendQueue.Count);
            }

            // This unlocked count check only saves an empty pass; the count is checked again under
            // the lock before dequeuing.
            if (_sendQueue.Count > 0)
            {
                EPAMsgBuffer dds = null;

                do
                {
                    try
                    {
                        lock (_sendlocker)
                        {
                            if (_sendQueue.Count > 0)
                            {
                                dds = _sendQueue.Dequeue() as EPAMsgBuffer;
                            }
                        }
                    }
                    catch (InvalidOperationException ioe)
                    {
                        // Dequeue on an empty queue throws InvalidOperationException; it is logged
                        // and the loop condition decides whether to go on.
                        _sendLogger.Debug("[ConvergeDeviceTunnel][ProcessSendQueue] Invalid Operation exception caught and handled. The queue is empty {0} ", ioe.ToString());

                    }
                    catch (Exception ex)
                    {
                        if (_cdtSettings.LogQueueOperations)
                        {
                            _sendLogger.Error("[ConvergeDeviceTunnel][ProcessSendQueue] Error {0} ", ex.ToString());
                        }
                        _sendLogger.Error("[CDT] exception in processing send queue. {0}", ex.Message);
                    }

                    if (dds != null)
                    {
                        LoggerService.GetLogger().Debug("[ConversionDataTunnel] ProcessSendQueue sending data.");
                        base.SendCommandToDevice(dds.ConnectString, dds.DataType, dds.Data);

                        if (_cdtSettings.LogQueueOperations)
                        {
                            _sendLogger.Debug("[CDT] ProcessSendQueue in while loop after lock Send Queue count after sending one {0}", _sendQueue.Count);
                        }

                        // Refreshes the idle clock that HeartBeatTimer_Elapsed compares against.
                        _timeOfLastSentMessage = DateTime.Now;
                    }
                } while (dds != null && _sendQueue.Count > 0);
            }
        }

        /// <summary>
        /// Stops heartbeats first, so no heartbeat is queued during teardown. It then sets the quit
        /// flag, so the receive thread leaves its loop within the one-second wait, and drops
        /// buffered inbound data before the base disconnects.
        /// </summary>
        override public EStatusValue DisconnectFromDevice(string connectionString)
        {
            _sendLogger.Info("[CDT] Disconnect being sent to {0}.", connectionString);
            KillHeartBeatTimer();

            _QuitThread = true;

            lock (_recvlocker)
            {
                _recvQueue.Clear();
            }

            return base.DisconnectFromDevice(connectionString);
        }

        override protected void DeviceTunnel_DataReceived(
            string connectionString, CalsaFen.C1LocatorCommon.EDeviceType devType, DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType, byte[] data)
        {
            // A null buffer is ignored, so no empty EPAMsgBuffer reaches the queue.
            if (data == null)
                return;

            EPAMsgBuffer dtb = new EPAMsgBuffer(data, (uint)data.Length, connectionString, devType, status, dataType);

            lock (_recvlocker)
            {
                _recvQueue.Enqueue(dtb);
                // Pulse wakes a receive thread blocked in Monitor.Wait in ProcessRecv, so it need
                // not wait for the one-second timeout.
                Monitor.Pulse(_recvlocker);
            }

            // Starts the receive thread on demand. After a disconnect, _QuitThread stays true
            // until the next ConnectToDevice_S, so a thread started then exits at once.
            StartReceiveThread();

            if (_cdtSettings.LogQueueOperations)
            {
                _recvLogger.Debug("[CDT] DataRecieved data enqueued. recv queue count is {0}", _recvQueue.Count);
            }
        }

        /// <summary>
        /// Turns one framed inbound message into a Roomr packet and passes it up. IsDataEPA reads
        /// the product and CSV version from the bytes; eEPP500 goes through the static
        /// CommandConverter and AGDM3/HD through _Converter with _vtable.
        /// </summary>
        private void ConvertAndSend(EPAMsgBuffer dtBuffer, byte[] newMsg)
        {
            bool cmdSuccess = false;
            SPacket roomrPacket;
            IRCommand roomrCommand = null;

            // This initial packet is replaced by the converted command's packet when conversion
            // succeeds.
            C1Packet.InitPacket(out roomrPacket, (ushort)DataTunnelCommon.EDataType.Command, (ushort)Constants.EPacketType.Command);

            Tuple<CalsaFen.C1LocatorCommon.EDeviceType, ushort> eDevCsvVers = CalsaFen.C1LocatorCommon.IsDataEPA(newMsg);

            // A zero device type skips the switch, so cmdSuccess stays false and the message is
            // dropped.
            if (eDevCsvVers.Item1 > 0)
            {
                switch (eDevCsvVers.Item1)
                {
                    case EDeviceType.eEPP500:
                        if (_cdtSettings.LogEPACommands)
                        {
                            _recvLogger.Debug(CalsaFen.C1LocatorCommon.PrintEpaPacket(true, newMsg, eDevCsvVers.Item1, eDevCsvVers.Item2, Kernel, VTable));
                        }

                        // DeviceID is cast to a byte, so only its low 8 bits are passed; for
                        // example, 0x1234 becomes 0x34.
                        cmdSuccess = CommandConverter.ConvertFromEpa(60001, (byte)DeviceID, newMsg, out roomrCommand);
                        break;

                    case EDeviceType.eHD:
                    case EDeviceType.eAGDM3:
                        if (eDevCsvVers.Item2 >= 1 || eDevCsvVers.Item2 <= 6)
                        {
                            try
                            {
                                bool unknownCmd = false;
                                cmdSuccess = _Converter.ConvertFromEpa(_vtable, newMsg, out roomrCommand, out unknownCmd);
                                // These are debug logs only. If the converter reports success but
                                // an unknown command, cmdSuccess is still true and the command is
                                // still forwarded.
                                if (!cmdSuccess || unknownCmd)
                                {
                                    _sendLogger.Debug("[CDT][ConvertAndSend] failed converted epa to roomr {0}", LocatorUtils.Fast.ToHexString(newMsg));
                                    _sendLogger.Debug("Reading {0} -- {1}", cmdSuccess ? "SUCCESS" : "FAILURE", CalsaFen.C1LocatorCommon.PrintEpaPacket(true, newMsg, eDevCsvVers.Item1, eDevCsvVers.Item2, Kernel, VTable));
                                    _sendLogger.Debug("[CDT][ConvertAndSend] vtable is null {0} and converter Kernel is null {1}", _vtable == null, _Converter.Kernel == null);
                                }
                                else
                                {
                                    HeartBeatReplyReceived();
                                }
                            }
                            catch (Exception ex)
                            {
                                // When Kernel is null the method returns at once. Otherwise
                                // execution falls through with cmdSuccess still false, so the
                                // message is logged as dropped below.
                                if (Kernel == null)
                                {
                                    _recvLogger.Debug("[CDT][ConvertAndSend] Exception thrown: {0}", ex.ToString());
                                    return;
                                }
                            }
                        }
                        else
                        {
                            _recvLogger.Debug("[CDT][ConvertAndSend] *************** Unknown CSV revision {0}", eDevCsvVers.Item2);
                        }
                        break;
                    default:
                        _recvLogger.Debug("[CDT][ConvertAndSend] *************** Unknown Product ID data");
                        cmdSuccess = false;
                        break;
                }
            }

            if (cmdSuccess)
            {
                _recvLogger.Debug("[CDT][ConvertAndSend] successfully converted EPA to Roomr sending to Handler");
                // On success the converter's command supplies the packet that is sent up.
                roomrPacket = roomrCommand.GetPacketData();

                // The connection string reported upward is the _connectionString field captured by
                // StartHeartBeatTimer, not the one carried with the received buffer.
                SendPacketUpSoftwareStack(_connectionString, eDevCsvVers.Item1, roomrPacket);
            }
            else
            {
                _recvLogger.Debug("[CDT][ConvertAndSend] Failed to convert EPA to Roomr tossing in bit bucket.");
            }
        }

        /// <summary>
        /// Delivers one packet to a single subscriber kind. IRCommandReceive takes precedence: the
        /// packet is decoded into a command, and if decoding returns null the packet is dropped
        /// without trying DataReceived_S. Exceptions from the decoder or the handlers are caught
        /// and logged at debug level.
        /// </summary>
        private void SendPacketUpSoftwareStack(string connectionString, EDeviceType deviceType, SPacket packet)
        {
            try
            {
                if (IRCommandReceive != null)
                {
                    Tuple<Constants.EPayloadType, object> cmdmsg = Common.Helpers.Decoder.CommandDecoder(packet);
                    if (cmdmsg != null)
                    {
                        IRCommandReceive(
                            connectionString,
                            deviceType,
                            EStatusValue.Success,
                            EDataType.Command,
                            cmdmsg.Item2 as IRCommand);
                        _recvLogger.Debug("[CDT][SendPacketUpSoftwareStack] successfully converted EPA to Roomr sent to Handler");
                    }
                }
                else if (DataReceived_S != null)
                {
                    DataReceived_S(
                        connectionString, 
                        deviceType, 
                        EStatusValue.Success, 
                        EDataType.Command, 
                        packet);
                    _recvLogger.Debug("[CDT][SendPacketUpSoftwareStack] successfully converted EPA to Roomr sent to Handler");
                }
                else
                {
                    // With neither event subscribed, the packet is dropped and only this log line
                    // remains.
                    _recvLogger.Debug("[CDT][SendPacketUpSoftwareStack] DataReceive_S != null? {0}", DataReceived_S != null);

                }
            }
            catch (Exception ex)
            {
                _recvLogger.Debug("[CDT][SendPacketUpSoftwareStack] Caught exception: {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Base-class disconnect notifications take the same path as a heartbeat-timeout
        /// disconnect.
        /// </summary>
        override protected void DeviceTunnel_DeviceDisconnected(string message)
        {
            DeviceTunnel_DeviceDisconnected_S(message);
        }

        /// <summary>
        /// Clears buffered inbound data, stops the receive thread loop and the heartbeat timers,
        /// and then raises DeviceDisconnected_S for subscribers.
        /// </summary>
        private void DeviceTunnel_DeviceDisconnected_S(string message)
        {
            lock (_recvlocker)
            {
                _recvQueue.Clear();
            }

            _QuitThread = true;

            KillHeartBeatTimer();
            if (DeviceDisconnected_S != null)
            {
                DeviceDisconnected_S(message);
            }
        }

        /// <summary>
        /// The AGDM3/HD path. Unlike the eEPP500 overload below, it does not copy Kernel into
        /// _Converter first.
        /// </summary>
        private bool ConvertDataFromRoomRToTimp(SPacket packet, out byte[] newData)
        {
            newData = null;
            return ConvertToEPA(packet, out newData);
        }

        /// <summary>
        /// The converter takes the command the packet holds and may give several EPA frames; they
        /// go down the stream one after the other.
        /// </summary>
        private bool ConvertToEPA(SPacket packet, out byte[] newData)
        {
            List<byte[]> frames;
            // A packet that does not decode sends a null command to the converter, so that case is
            // left to the converter.
            Tuple<Constants.EPayloadType, object> command = Common.Helpers.Decoder.CommandDecoder(packet);
            bool success = _Converter.ConvertToEPA(command == null ? null : command.Item2 as IRCommand, out frames, VTable);
            // For example, frames of 5 and 3 bytes become one 8-byte array with the first frame
            // first. On failure, or when the list is null, newData is null.
            newData = success && frames != null ? frames.SelectMany(frame => frame).ToArray() : null;
            return success;
        }

        /// <summary>
        /// The eEPP500 path copies the current Kernel into _Converter before converting, so the
        /// converter uses the same kernel as this tunnel.
        /// </summary>
        private bool ConvertDataFromRoomR(SPacket packet, out byte[] newData)
        {
            newData = null;

            if (this.Kernel != null)
            {
                _Converter.Kernel = Kernel;
            }

            if (this.Kernel != null)
            {
                uint devId = this.Kernel.Devices[0].DeviceID;
            }

            return ConvertToEPA(packet, out newData);
        }

        /// <summary>
        /// Routes by family. eEAGLE, eROOMR and e500 send the packet serialized as it is, with no
        /// EPA conversion. eEPP500 and AGDM3/HD are converted to EPA, and exceptions are logged and
        /// turned into false. Any other family leaves success and newData as the caller passed
        /// them.
        /// </summary>
        private bool ConvertDataFromRoomR(EDeviceType deviceFamily, SPacket data, ref bool success, ref byte[] newData, bool saveDeviceTypeId = false)
        {
            switch (deviceFamily)
            {
                case EDeviceType.eEAGLE:
                case EDeviceType.eROOMR:
                case EDeviceType.e500:
                    newData = C1Packet.PacketToByteArray(data);
                    success = true;
                    break;
                case EDeviceType.eEPP500:
                    {
                        try
                        {
                            success = ConvertDataFromRoomR(data, out newData);
                            if (_cdtSettings.LogEPACommands)
                            {
                                // The logged CSV version is fixed at 3, matching the 3.0 that the
                                // constructor forces for eEPP500.
                                _sendLogger.Debug("Sending {0} -- {1}", success ? "SUCCESS" : "FAILURE", CalsaFen.C1LocatorCommon.PrintEpaPacket(false, newData, _DeviceFamily, (ushort)3, Kernel, VTable));
                            }
                        }
                        catch (Exception ex)
                        {
                            _sendLogger.Error("[ConvergeDeviceTunnel][ConvertDataFromRoomR] 1 Error {0} ", ex.ToString());
                            success = false;
                            _sendLogger.Error(ex.ToString());
                        }
                    }
                    break;
                case EDeviceType.eAGDM3:
                case EDeviceType.eHD:
                    {
                        try
                        {
                            success = ConvertDataFromRoomRToTimp(data, out newData);
                            if (_cdtSettings.LogEPACommands)
                            {
                                _sendLogger.Debug("Sending {0} -- {1}", success ? "SUCCESS" : "FAILURE", CalsaFen.C1LocatorCommon.PrintEpaPacket(false, newData, _DeviceFamily, (ushort)_csvVersion.Major, Kernel, VTable));
                            }
                        }
                        catch (Exception ex)
                        {
                            _sendLogger.Error("[ConvergeDeviceTunnel][ConvertDataFromRoomR] 2 Error {0} ", ex.ToString());
                            success = false;
                            _sendLogger.Error(ex.ToString());
                        }
                    }
                    break;
            }
            return success;
        }

        /// <summary>
        /// Builds a hex dump with a trailing space after each byte; for example, {0x0A, 0xFF} gives
        /// "0A FF ", and an empty array gives an empty string.
        /// </summary>
        private string ConvertPacketToString(byte[] data)
        {
            string output = string.Empty;
            for (int i = 0; i < data.Length; i++)
            {
                output += string.Format("{0:X2} ", data[i]);
            }

            return output;
        }

        /// <summary>
        /// If the packet does not parse as a CConnect, DeviceType and DeviceID keep their previous
        /// values.
        /// </summary>
        private void GetInfoFromConnectPacket(SPacket data)
        {
            CConnect conns = new CConnect();

            if (conns.SetPacketData(data))
            {
                this.DeviceType = conns.Connection.DeviceType;
                this.DeviceID = conns.Connection.DeviceID;
            }
        }

        //RECEIVE THREAD SECTION
        private void StartReceiveThread()
        {
            // A new thread is created only when none exists or the previous one has exited, so at
            // most one receive thread is alive at a time.
            if (_recvThread == null || !_recvThread.IsAlive)
            {
                try
                {
                    ThreadStart ts = new ThreadStart(RecQueueThread);
                    _recvThread = new Thread(ts) { Name = "ConversionDTReceiveQueueThread", Priority = _recvThreadPriority };
                    _recvThread.Start();
                }
                catch (Exception ex)
                {
                    LoggerService.GetLogger().Error("[ConvergeDeviceTunnel][StartReceiveThread] Error {0} ", ex.ToString());

                }
            }
        }

        /// <summary>
        /// Body of the receive thread. It calls ProcessRecv repeatedly, and each call blocks until
        /// data arrives or the quit flag is set.
        /// </summary>
        private void RecQueueThread()
        {
            while (!_QuitThread)
            {
                ProcessRecv();
            }

            if (_cdtSettings.LogQueueOperations)
            {
                _recvLogger.Debug("[CDT][RecQueueThread] Recieve Thread exiting......");
            }
        }

        /// <summary>
        /// Takes one buffer and sends every whole message in it onward. A trailing partial message
        /// is either joined with the next queued buffer or put back on the queue to wait for more
        /// data.
        /// </summary>
        public void ProcessRecv()
        {
            EPAMsgBuffer tpBuf = null;
            try
            {
                if (_cdtSettings.LogQueueOperations)
                {

                    _recvLogger.Debug("[CDT][RecQueueThread] Before lock RecCommandQueue Count is: {0}", _recvQueue.Count);
                }

                //Dequeue the queued data.
                lock (_recvlocker)
                {
                    // The one-second timeout lets the loop check _QuitThread again even when no
                    // Pulse arrives, so a disconnect ends the thread within about a second.
                    while (_recvQueue.Count == 0 && !_QuitThread)
                    {
                        Monitor.Wait(_recvlocker, 1000);
                    }

                    if (_recvQueue.Count > 0)
                    {
                        tpBuf = (EPAMsgBuffer)_recvQueue.Dequeue();
                    }
                }

                if (_cdtSettings.LogQueueOperations)
                {
                    _recvLogger.Debug("[CDT][RecQueueThread] Dequed Msg Queue Count{0} {1}",
                        _recvQueue.Count, LocatorUtils.Fast.ToHexString(tpBuf.Data));
                }

                while (tpBuf != null)
                {
                    // For example, a buffer with one complete message and half of a second sends
                    // the first message on and still has data. If another buffer is queued, it is
                    // appended and the next pass extracts the now-complete second message.
                    tpBuf.ExtractMsgsSendImmediate(new MessageRouter(RouteMessage2), _cdtSettings.CDTDumpMsgFraming, _cdtSettings.CDTProcessUnknownMsgs);

                    if (!tpBuf.StillHasData())
                    {
                        tpBuf = null;
                    }
                    else if (tpBuf.StillHasData() && _recvQueue.Count > 0)//we have stuff in buffer but more data on queue; get it and process
                    {
                        if (_cdtSettings.LogQueueOperations)
                        {
                            _recvLogger.Debug("[CDT][RecQueueThread] we have a partial msg grab the next buffer prepend to buffer then process");
                        }

                        EPAMsgBuffer nextBuf = null;

                        lock (_recvlocker)
                        {
                            if (_recvQueue.Count > 0)
                            {
                                nextBuf = _recvQueue.Dequeue() as EPAMsgBuffer;
                            }
                        }

                        if (nextBuf != null)
                        {
                            // The data is appended to the partial buffer, not processed
                            // separately, so a message split across two receives is rebuilt in
                            // order.
                            tpBuf.AppendBuffer(nextBuf.Data, (uint)nextBuf.Data.Length);
                        }
                    }
                    else if (tpBuf.StillHasData() && _recvQueue.Count < 1)//no more messages and we have stuff in buffer wait for data
                    {
                        if (_cdtSettings.LogQueueOperations)
                        {
                            _recvLogger.Debug("[CDT][RecQueueThread] we have a partial mesg there are no other buffers to process requeue");
                        }
                        // The partial buffer waits on the queue for the next one, unless a
                        // buffer came in since the count was read: the next pass appends that one.
                        lock (_recvlocker)
                        {
                            if (_recvQueue.Count < 1)
                            {
                                _recvQueue.Enqueue(tpBuf);
                                tpBuf = null;
                            }
                        }
                    }
                }
            }
            catch (InvalidOperationException ioe)
            {
                // The exception is logged, and the thread loop in RecQueueThread keeps running
                // until _QuitThread is set.
                _recvLogger.Debug("[CDT][RecQueueThread] Caught InvalidOperationException Empty queue and UNBLOCKED receive thread time to exit. " + ioe.ToString());
            }
            catch (Exception ex)
            {
                _recvLogger.Warn("[CDT][RecQueueThread] Caught exception {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Each framed message goes into the smart queue at Medium priority, and one worker is
        /// scheduled for it. Because workers drain the whole queue, a later worker may find it
        /// already empty and exit at once.
        /// </summary>
        private void RouteMessage2(byte[] msg)
        {
            _epaSmartQ.AddItem(msg, MidaNia.EPASmartQueue.EPriority.Medium);

            if (_cdtSettings.LogQueueOperations)
            {
                _recvLogger.Debug("[CDT][RouteMessage] _epaSmartQ count is {0}", _epaSmartQ.GetCount(MidaNia.EPASmartQueue.EPriority.Medium));
            }

            ThreadPool.QueueUserWorkItem(ProcessReceiveQueue);
        }

        private void ProcessReceiveQueue(object state)
        {
            // The loop ends when the queue yields null, or an item that is not a byte array.
            byte[] msg = _epaSmartQ.GetNextItem(true) as byte[];
            while (msg != null)
            {
                this.ConvertAndSend(null, msg);
                msg = _epaSmartQ.GetNextItem(true) as byte[];
            }
        }
        //RECEIVE THREAD SECTION

        #region Heart Beat

        private void HeartBeatResetTimer()
        {
            // Calling Stop and then Start on a timer restarts its full interval from now.
            if (_heartBeatTimer != null)
            {
                _heartBeatTimer.Stop();
                _heartBeatTimer.Start();
            }

            if (_heartBeatTimeoutTimer != null)
            {
                _heartBeatTimeoutTimer.Stop();
                _heartBeatTimeoutTimer.Start();
            }
        }

        /// <summary>
        /// Each timer is stopped, unhooked, disposed and nulled, so StartHeartBeatTimer can build a
        /// new one later. A timer that is already null is skipped, so the method can run again
        /// after the timers are gone.
        /// </summary>
        private void KillHeartBeatTimer()
        {
            if (_heartBeatTimer != null)
            {
                _heartBeatTimer.Stop();
                _heartBeatTimer.Enabled = false;
                _heartBeatTimer.Elapsed -= HeartBeatTimer_Elapsed;
                _heartBeatTimer.Dispose();
                _heartBeatTimer = null;
            }

            if (_heartBeatTimeoutTimer != null)
            {
                _heartBeatTimeoutTimer.Stop();
                _heartBeatTimeoutTimer.Enabled = false;
                _heartBeatTimeoutTimer.Elapsed -= HeartBeatTimeoutTimer_Elapsed;
                _heartBeatTimeoutTimer.Dispose();
                _heartBeatTimeoutTimer = null;
            }
        }

        private void StartHeartBeatTimer(string connectionString)
        {
            // The timestamps are refreshed even when a timer already exists.
            _timeOfLastReceivedMessage = DateTime.Now;
            _timeOfLastSentMessage = DateTime.Now;
            // A timer is built only when none exists. A second connect while one is running keeps
            // the old timer and the old _connectionString.
            if (_heartBeatTimer == null)
            {
                _connectionString = connectionString;
                // The interval setting is converted by ToMilliseconds; for example, 30 becomes
                // 30000 ms. System.Timers.Timer repeats by default, so Elapsed fires on every
                // interval.
                _heartBeatTimer = new System.Timers.Timer(ToMilliseconds(_cdtSettings.CDTHeartBeatInterval));
                _heartBeatTimer.Elapsed += HeartBeatTimer_Elapsed;
                _heartBeatTimer.Enabled = true;
                _heartBeatTimer.Start();
                _missedHeartBeatCount = 0;
            }
        }

        private double ToMilliseconds(int valueToConvert)
        {
            // The multiplication is done in int before widening to double; for example, 15 gives
            // 15000.0.
            return (1000 * valueToConvert);
        }

        private void HeartBeatTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The idle time since the last send is measured in milliseconds and compared with
                // CDTHeartBeatInterval as it is stored.
                if ((DateTime.Now - _timeOfLastSentMessage).TotalMilliseconds >= _cdtSettings.CDTHeartBeatInterval)
                {
                    CHeartBeat hb = new CHeartBeat();

                    // The heartbeat goes through the normal conversion and send queue as an eAGDM3
                    // command, and sending it refreshes _timeOfLastSentMessage.
                    SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.eAGDM3, _connectionString, EDataType.Rceproto, hb.GetPacketData());

                    if (_cdtSettings.LogHeartbeat)
                    {
                        _sendLogger.Info("[ConvergeDeviceTunnel][HeartBeatTimer_Elasped] Heartbeat sent");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are caught so that a failed tick is only logged and later ticks still
                // run.
                LoggerService.GetLogger().Error("[ConvergeDeviceTunnel][HeartBeatTimer_Elasped] Error {0} ", ex.ToString());
            }
        }

        /// <summary>
        /// Counts a miss on each tick where the silence is at least CDTHeartBeatMissedInterval
        /// seconds and disconnects once the count reaches CDTHeartBeatMissedCount. For example,
        /// with 10 and 3, three ticks each at least 10 s after the last receive trigger the
        /// disconnect on the third.
        /// </summary>
        private void HeartBeatTimeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _recvLogger.Info(string.Format("[ConversionDeviceTunnel][HeartBeatTimeoutTimer_Elapsed] Entry {0}", _timeOfLastReceivedMessage));
            try
            {
                TimeSpan diff = DateTime.Now - _timeOfLastReceivedMessage;
                _recvLogger.Info(string.Format("[ConversionDeviceTunnel][HeartBeatTimeoutTimer_Elapsed] {0}", diff.TotalSeconds));

                if (diff.TotalSeconds >= _cdtSettings.CDTHeartBeatMissedInterval)
                {
                    // The count is never lowered here, so misses add up across ticks until a
                    // disconnect.
                    _missedHeartBeatCount++;
                    _recvLogger.Debug(string.Format("[ConversionDeviceTunnel][HeartBeatTimeoutTimer_Elapsed] {0}", _missedHeartBeatCount));
                    if (_missedHeartBeatCount >= _cdtSettings.CDTHeartBeatMissedCount)
                    {
                        _recvLogger.Error("[ConversionDeviceTunnel][HeartBeatTimeoutTimer_Elapsed] count exceeded now disconnecting...");

                        DeviceTunnel_DeviceDisconnected_S("The device stopped responding to protocol heart beat count exceeded disconnecting...");
                    }
                }
                else
                {
                    // When the device has been heard from recently enough, the timeout timer is
                    // restarted for a full new interval.
                    _heartBeatTimeoutTimer.Stop();
                    _heartBeatTimeoutTimer.Start();
                }
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[ConversionDeviceTunnel][HeartBeatTimeoutTimer_Elapsed] Error {0} ", ex.ToString());
            }
        }

        private void HeartBeatReplyReceived()
        {
        }
        #endregion Heart Beat

    }
}
