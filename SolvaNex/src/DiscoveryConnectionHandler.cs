/*
 * Runs a loopback TCP server that local client applications connect to, keeping one entry per
 * connection in a shared client list keyed by a string. The accept callback adds clients and
 * subscribes to their data and close events. Incoming bytes are split into framed messages,
 * converted between protocol versions and parsed into discovery, identify or disconnect commands,
 * which update that client's device and strategy flags or remove it before being raised through
 * DataReceived. SendData pushes outgoing discovery or identify packets to every client whose flags
 * match. StartListening must run before SendData, because it creates the converter that the
 * discovery branch uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Diagnostics;
using Common.Collections;

using static Common.Utahsystem;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using FileUpConvert; //used to convert roomr between versions
using LocatorUtils;

using System.Net.NetworkInformation;
using System.Xml.Serialization;

namespace SolvaNex

{
    #region class DiscoveryConnectionHandler

    /// <summary>
    /// Owns the listener, the client list and the shared converter; disposing it stops listening
    /// and closes every client still in the list.
    /// </summary>
    public class DiscoveryConnectionHandler: IDisposable
    {

        #region Events and Delegates

        /// <summary>
        /// Receives the parsed command object, either a CDiscovery or a CIdentify built in
        /// Client_DataReceived.
        /// </summary>
        public delegate void DataReceivedDelegate(Object command);
        public event DataReceivedDelegate DataReceived;

        /// <summary>
        /// Raised when the client list is found empty, either by SendData before sending or after
        /// the last client is removed.
        /// </summary>
        public delegate void ConnectionClosedDelegate();
        public event ConnectionClosedDelegate ConnectionClosed;

        #endregion

        #region Private Members

        private const UInt16 _ListenPort = 21336;
        /// <summary>
        /// Bound to the loopback address in the constructor, so only processes on the same machine
        /// can connect.
        /// </summary>
        private readonly TcpListener _Listener;
        /// <summary>
        /// Keyed by the client's ToString() text when added; the same key is later passed back as
        /// the address by the client's events.
        /// </summary>
        private readonly ConcurrentHybridDictionary<string, DALVOTEC_TCPClient> _ClientList = new ConcurrentHybridDictionary<string, DALVOTEC_TCPClient>();
        /// <summary>
        /// Created in StartListening and used only by SendData; Client_DataReceived makes its own
        /// converter instead.
        /// </summary>
        private FileConverter fc;

        #endregion

        #region Public Methods

        /// <summary>
        /// Only builds the listener; no socket is opened until StartListening calls Start.
        /// </summary>
        public DiscoveryConnectionHandler()
        {
            // Instantiate internal objects
            _Listener = new TcpListener(IPAddress.Loopback, _ListenPort);
            // Stays false until StartListening actually starts the listener.
            IsListening = false;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Public setter; it is also the flag that StartListening, StopListening and the accept
        /// retry path check.
        /// </summary>
        public bool IsListening{ get; set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// Works in two passes, collecting dead keys first and removing them afterwards, so the
        /// list is not changed while it is enumerated.
        /// </summary>
        public void CleanupDeadConnections()
        {
            // look through the _clientlist and remove the clients that are no longer alive
            List<string> badClients = new List<string>();
            foreach(KeyValuePair<string, DALVOTEC_TCPClient> client in _ClientList)
            {
                if(!client.Value.IsAlive())
                {
                    badClients.Add(client.Key);
                }
            }
            // A failed removal is swallowed and ends the removal loop, so any keys after it stay
            // in the list until a later call.
            try
            {
                foreach(string key in badClients)
                {
                    _ClientList.Remove(key);
                }
            }
            catch{}
        }
        /// <summary>
        /// Counts every entry, including ones whose socket is no longer alive; use HasLiveClients
        /// to ignore those.
        /// </summary>
        public bool HasClients()
        {
            return (_ClientList.Count > 0);
        }
        /// <summary>
        /// Stops at the first client that reports alive, so the result is true as soon as one live
        /// connection exists.
        /// </summary>
        public bool HasLiveClients()
        {
            bool haslive = false;
            foreach(KeyValuePair<string, DALVOTEC_TCPClient> client in _ClientList)
            {
                if(client.Value.IsAlive())
                {
                    haslive = true;
                    break;
                }
            }
            return haslive;
        }
        /// <summary>
        /// Calling it again while listening does nothing; the log line is still written each time.
        /// </summary>
        public void StartListening()
        {
            Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).StartListening called", EventLogEntryType.Information);
            if (!IsListening)
            {
                // The check returns when the port is already taken, so StartListening then leaves
                // IsListening false and a later call tries again.
                if (IsTCPPortInUse(_ListenPort))//if port is free, start listening
                    return;

                // Start must come before BeginAcceptTcpClient, which is only valid on a started
                // listener.
                _Listener.Start();

                // The listener is passed as the async state so the callback can end this accept
                // and post the next one.
                _Listener.BeginAcceptTcpClient(AcceptSocketCallback, _Listener);
                IsListening = true;

                fc = new FileConverter();
            }
        }

        /// <summary>
        /// Matches on the port only, so a listener on that port at any local address counts as in
        /// use.
        /// </summary>
        private bool IsTCPPortInUse(int portNum)
        {
            // The LINQ query itself is never null; the result rests only on whether it yields at
            // least one endpoint.
            IEnumerable<IPEndPoint> ipEndPoints = from endPoint in IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners()
                                                                   where endPoint.Port == portNum
                                                                   select endPoint;
            return ipEndPoints != null && ipEndPoints.FirstOrDefault() != null;
        }

        /// <summary>
        /// Only the listener is stopped; clients already connected stay in the list and keep their
        /// sockets open.
        /// </summary>
        public void StopListening()
        {
            Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).StopListening called", EventLogEntryType.Information); 
            if (IsListening)
            {
                // Stopping the listener makes the pending accept complete with
                // ObjectDisposedException, which AcceptSocketCallback swallows.
                _Listener.Stop();
                IsListening = false;
            }
        }

        /// <summary>
        /// The isUSB flag is written into the first VTable device of a discovery command before it
        /// is sent, so that packet must have at least one device entry.
        /// </summary>
        public void SendData(IRCommand data, bool isUSB)
        {
            List<string> badClients = new List<string>();
            // With no clients ConnectionClosed is raised, but the method still goes on; the loops
            // below simply have nothing to visit.
            if (_ClientList.Count == 0)
            {
                if (ConnectionClosed != null)
                {
                    ConnectionClosed();
                }
            }
            if (data.PayloadType == Constants.EPayloadType.ePayloadType_Discovery)
            {
                CDiscovery cCommand = data as CDiscovery;

                // A client gets the packet only if its DeviceType holds every bit of this
                // platform, e.g. client flags 0b011 and platform 0b010 match, while platform 0b100
                // does not.
                EUtahConsoleApp platform = (EUtahConsoleApp)cCommand.DeviceType;
                cCommand.VTable.VTableDevice[0].USBDevice = isUSB;
                foreach (KeyValuePair<string, DALVOTEC_TCPClient> client in _ClientList)
                {
                    if ((client.Value.DeviceType & platform) == platform)
                    {
                        try
                        {
                            Object convertedData;
                            // Each client gets the packet converted to its own recorded protocol
                            // version, so clients on different versions are served from the same
                            // command.
                            if (fc.ConvertRoomRCommand(C1Packet.PacketToByteArray(data.GetPacketData()), out convertedData, client.Value.ClientRoomrVersion))
                            {
                                Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).SendData Sending " + platform.ToString() + " data to " + client.Key, EventLogEntryType.Information);
                                //send the byte array to the client
                                client.Value.SendData((byte[])convertedData);
                            }
                            else
                            {
                                // A failed conversion only skips that client; it is not counted as
                                // a bad client and stays in the list.
                                Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).SendData failed to convert discovery packet to version " + client.Value.ClientRoomrVersion.ToString(), EventLogEntryType.Information); 
                            }
                        }
                        catch (Exception ex)
                        {
                            Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).SendData socket SendData failed with " + ex.Message  + " Removing from ClientList", EventLogEntryType.Error);
                            // Clients whose send threw are collected and closed after the loop, so
                            // the list is not modified while it is being enumerated.
                            badClients.Add(client.Key);
                        }
                    }
                }
            }
            else if (data.PayloadType == Constants.EPayloadType.ePayloadType_Identify)
            {
                foreach (KeyValuePair<string, DALVOTEC_TCPClient> client in _ClientList)
                {
                    // Identify packets go only to clients flagged as CableNet, and they are sent
                    // in the current packet format with no version conversion.
                    if ((client.Value.DeviceType & EUtahConsoleApp.eConsoleApp_CableNet) == EUtahConsoleApp.eConsoleApp_CableNet)
                    {
                        try
                        {
                              Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).SendData Sending Identify data to "  + client.Key, EventLogEntryType.Information); 
                              //send the byte array to the client
                              client.Value.SendData(C1Packet.PacketToByteArray(data.GetPacketData()));
                        }
                        catch (Exception ex)
                        {
                            Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).SendData socket SendData failed with " + ex.Message + " Removing from ClientList", EventLogEntryType.Error);
                            badClients.Add(client.Key);
                        }
                    }
                }
            }
            // Each failed client goes through Client_SocketClosed, which closes and removes it and
            // may raise ConnectionClosed if it was the last one.
            if (badClients.Count > 0)
            {
                foreach (String foo in badClients)
                {
                    Client_SocketClosed(foo);
                }
            }
            return;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// When called from the finalizer (disposing false), nothing is released; the flag is only
        /// set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).Dispose called", EventLogEntryType.Information); 
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Stop Listening
                    StopListening();

                    // Each client is closed by key, with its event handlers detached first, and
                    // the whole list is then cleared in one step.
                    if (_ClientList.Count > 0)
                    {
                        // Close Clients
                        foreach (KeyValuePair<string, DALVOTEC_TCPClient> client in _ClientList)
                        {
                            CloseClient(client.Key);
                        }
                    }
                    _ClientList.Clear();
                    Program.WriteToLogFile(string.Format("{0}(DiscoveryConnectionHandler).Dispose Client list cleared. Count is {1}", this.ToString(), _ClientList.Count), EventLogEntryType.Information); 
                }
            }
            // Set outside the check, so it is also set on the finalizer path, and any later
            // Dispose(true) then skips the cleanup.
            disposedValue = true;
        }

        /// <summary>
        /// Does not remove the entry; callers remove it themselves or clear the list.
        /// </summary>
        private void CloseClient(string address)
        {
            // The entry is read once: a client closing its socket at the same moment removes it.
            DALVOTEC_TCPClient client;
            if (_ClientList.TryGetValue(address, out client))
            {
                // The handlers are detached before Close, so any SocketClosed event the close
                // raises no longer reaches Client_SocketClosed.
                client.DataReceived -= Client_DataReceived;
                client.SocketClosed -= Client_SocketClosed;
                client.Close();
            }
        }


        ~DiscoveryConnectionHandler()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
        }

        /// <summary>
        /// Implemented explicitly, so callers must go through the IDisposable interface to dispose
        /// the handler.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region TCP Message Handlers
        /// <summary>
        /// Called when a TCP client connects to the listener.
        /// </summary>
        /// <param name="ar">Result of the asynchronous accept; its state is the listener.</param>
        private void AcceptSocketCallback(IAsyncResult ar)
        {
            Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).AcceptSocketCallback called", EventLogEntryType.Information);
            // The state set by BeginAcceptTcpClient is the listener itself, so the same listener
            // posts the next accept.
            TcpListener foo = (TcpListener)ar.AsyncState;
            bool reposted = false;
            try
            {
                TcpClient accepted = foo.EndAcceptTcpClient(ar);
                // Re-posting the accept is what keeps the listener taking new connections, so it
                // is posted before this client, which may already be gone, is read.
                foo.BeginAcceptTcpClient(AcceptSocketCallback, foo);
                // Recorded so the error path below does not post a second accept while one is
                // already pending.
                reposted = true;
                DALVOTEC_TCPClient client = new DALVOTEC_TCPClient(accepted);
                client.DataReceived += Client_DataReceived;
                client.SocketClosed += Client_SocketClosed;
                // The key used here must match the address the client later reports through its
                // events, or lookups in Client_DataReceived and Client_SocketClosed will not find
                // it.
                _ClientList.Add(client.ToString(), client);
                Program.WriteToLogFile(string.Format("{0}(DiscoveryConnectionHandler).AcceptSocketCallback Added client {1} to list. Client count is now {2}",ToString(), client, _ClientList.Count), EventLogEntryType.Information); 

            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                // A failure here can come from ending the accept or from setting up the client; in
                // the second case the next accept was already posted.
                Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).AcceptSocketCallback threw exception " + ex.Message, EventLogEntryType.Error);
                // Keep taking new connections after a failed accept, unless the next accept is
                // already posted.
                if (IsListening && !reposted)
                {
                    try
                    {
                        foo.BeginAcceptTcpClient(AcceptSocketCallback, foo);
                    }
                    catch (Exception repostEx)
                    {
                        Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).AcceptSocketCallback could not post next accept " + repostEx.Message, EventLogEntryType.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Called when a client closes its socket. This is so that the service knows when to stop listening for messages
        /// </summary>
        /// <param name="address">IP Address of the client.</param>
        private void Client_SocketClosed(string address)
        {
            // Closing first detaches the handlers, so this handler is not reached again for the
            // same client while it is being removed.
            CloseClient(address);
            _ClientList.Remove(address);
            Program.WriteToLogFile(string.Format("{0}(DiscoveryConnectionHandler).Client_SocketClosed Removed client {1} from list. Client count is {2}.", this.ToString(), address,_ClientList.Count), EventLogEntryType.Information); 
            // Fires only when this removal leaves the list empty; ConnectionClosed is invoked
            // without a subscriber check here.
            if(_ClientList.Count == 0)
                ConnectionClosed();
        }

        /// <summary>
        /// Called when a TCP client sends data to this server. Deserializes and Parses the Packet then raises an event for each valid message.
        /// </summary>
        /// <param name="address">Remote IP address</param>
        /// <param name="message">Serialized data from Remote Client.</param>
        private void Client_DataReceived(string address, byte[] message)
        {
            // A new local converter is made for each call, separate from the shared field used by
            // SendData.
            FileConverter fc = new FileConverter();
            Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).Client_DataReceived called", EventLogEntryType.Information); 
            // Data from a key that is not in the list is dropped, for example a client that was
            // already closed and removed.
            if (!_ClientList.ContainsKey(address))
            {
                Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).Client_DataReceived address: " + address + " does not exist in connected clients", EventLogEntryType.Warning); 
                return;
            }
            if (message.Length > 0)
            {
                // The framer cuts the raw buffer into whole protocol messages; one receive can
                // give back several messages or none.
                IMessageFramer framer = new RmrMessageFramingBuffer(message, (UInt32)message.Length,"",0);
                
                List<byte[]> messageQueue = framer.ExtractMsgs();
                Program.WriteToLogFile(string.Format("{0}(DiscoveryConnectionHandler).Client_DataReceived message framer gave back {1} messages from {2} bytes of data", this.ToString(), messageQueue.Count, message.Length), EventLogEntryType.Information); 
                foreach (Byte[] aMsg in messageQueue)
                {
                    UInt32 msgSize = 0;
                    // Each message has its own try, so one bad message is logged and the rest of
                    // the buffer is still handled.
                    try
                    {
                        //Need to determine the version of roomr coming in so we can tell who it is from. When decoding you don't have to specify this thing.
                        if (_ClientList.ContainsKey(address))
                        {
                            // The version is read from each message and stored on the client, so
                            // the version used by SendData follows the latest message that client
                            // sent.
                            ushort clientVersion = RmrMessageFramingBuffer.PacketVersionOfByteArray(aMsg);
                            _ClientList[address].SetRoomrVersion(clientVersion);
                            Object convertedData;
                            if (fc.ConvertRoomRCommand(aMsg, out convertedData, _ClientList[address].ClientRoomrVersion))
                            {
                                C1Packet.SPacket cmd = C1Packet.ByteArrayToPacket((byte[])convertedData, ref msgSize);
                                if (cmd.Payload.Header.PayloadType == (byte)C1Packet.ePayloadType.ePayloadType_Discovery)
                                {
                                    Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).Client_DataReceived got discovery data", EventLogEntryType.Information);
                                    CDiscovery discoveryCMD = new CDiscovery();
                                    discoveryCMD.SetPacketData(cmd);

                                    // Enable ORs the command's bits into the client's flags, e.g.
                                    // DeviceType 0b01 with command 0b10 becomes 0b11.
                                    if (discoveryCMD.Enable == 1)
                                    {
                                        _ClientList[address].DeviceType |= (EUtahConsoleApp)(discoveryCMD.DeviceType);
                                        _ClientList[address].DiscoveryType |= (EDiscoveryStrategy)(discoveryCMD.DiscoveryStrategies);
                                    }
                                    else
                                    {
                                        // Disable uses XOR, which flips the command's bits, e.g.
                                        // 0b11 with command 0b10 becomes 0b01; a directed-IP
                                        // disable leaves DeviceType as it is and flips only the
                                        // strategies.
                                        if (!discoveryCMD.DirectedIP)
                                        {
                                            _ClientList[address].DeviceType ^= (EUtahConsoleApp)(discoveryCMD.DeviceType);
                                        }
                                        _ClientList[address].DiscoveryType ^= (EDiscoveryStrategy)(discoveryCMD.DiscoveryStrategies);
                                    }

                                    // For directed-IP commands, every VTable device address is
                                    // added to or removed from the client's unicast list,
                                    // following the same Enable value.
                                    if ((discoveryCMD.DirectedIP) && (discoveryCMD.VTable != null) && (discoveryCMD.VTable.VTableDevice != null))
                                    {
                                        foreach (CVTableDevice cV1LS_VTable in discoveryCMD.VTable.VTableDevice)
                                        {
                                            if (discoveryCMD.Enable == 1)
                                            {
                                                _ClientList[address].AddUnicastIP(cV1LS_VTable.IPAddress);
                                            }
                                            else
                                            {
                                                _ClientList[address].RemoveUnicastIP(cV1LS_VTable.IPAddress);
                                            }
                                        }
                                    }

                                    Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).Client_DataReceived sending discovery data up", EventLogEntryType.Information); 
                                    if (DataReceived != null)
                                    {
                                        // Raised after the client's flags and unicast list have
                                        // been updated, so handlers already see the new state.
                                        DataReceived(discoveryCMD);
                                    }
                                }
                                else if (cmd.Payload.Header.PayloadType == (byte)C1Packet.ePayloadType.ePayloadType_LOSDisconnect)
                                {
                                    Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).Client_DataReceived got disconnect data", EventLogEntryType.Information); 
                                    //if we're here, it means the client application closed, so clear out the relevant app type on the client socket
                                    Client_SocketClosed(address);
                                    
                                }
                                else if (cmd.Payload.Header.PayloadType == (byte)C1Packet.ePayloadType.ePayloadType_Identify)
                                {
                                    Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).Client_DataReceived got identify data", EventLogEntryType.Information); 
                                    CIdentify identifyCmd = new CIdentify();
                                    identifyCmd.SetPacketData(cmd);
                                    // Identify commands are only passed up; they do not change any
                                    // of the client's flags.
                                    if (DataReceived != null)
                                    {
                                        DataReceived(identifyCmd);
                                    }
                                }
                            }
                            else
                            {
                                Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).Client_DataReceived could not convert packet data", EventLogEntryType.Warning); 
                            }
                        }
                    }
                    // Trap All Errors here...
                    catch (Exception ex)
                    {//Packet command reader.....
                        Program.WriteToLogFile(string.Format("{0}(DiscoveryConnectionHandler).Client_DataRecieved caught exception {1}", this.ToString(), ex), EventLogEntryType.Error);
                    }
                }
            }
            else
            {// no data sent
                Program.WriteToLogFile(this.ToString() + "(DiscoveryConnectionHandler).Client_DataReceived message length was 0.", EventLogEntryType.Warning); 
            } 
        }

        #endregion
        #region IDisposable Support
        /// <summary>
        /// Set by Dispose(bool) on both the dispose and finalizer paths; a true value makes later
        /// calls skip closing the clients.
        /// </summary>
        private bool disposedValue; // To detect redundant calls
        #endregion
    }

    #endregion

}
