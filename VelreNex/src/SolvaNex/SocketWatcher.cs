/*
 * Runs UDP discovery from one network card. StartLocating creates a socket on first use, bound to
 * NetworkCardAddress and LocalPort, and posts an asynchronous receive. It then sends every stored
 * discovery query as a broadcast, as unicasts to directed addresses on the card's subnet, or both,
 * depending on DiscoveryStrategy. Replies arrive in OnDataReceived, which copies them out of the
 * shared buffer, raises GotData with the sender address and IsUSB, and posts the next receive.
 * SetIsUpdating(true) makes StartLocating refuse to run, and StopLocating or Dispose closes the
 * socket.
 */
using Common.Collections;
using Common.Helper;
using RmrProtocol_V10;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using LocatorUtils;
using VelreNex;
using static RmrProtocol_V7.Constants;


namespace SolvaNex
{
    internal class SocketWatcher : IDisposable
    {
        /// <summary>
        /// Guards the writes to _IsUpdating made through SetIsUpdating.
        /// </summary>
        private readonly object _updateLock = new object();

        /// <summary>
        /// Single receive buffer reused by every posted receive, so each datagram must be copied
        /// out before the next receive is posted.
        /// </summary>
        private readonly byte[] _Buffer = new byte[4096];
        private bool _IsUpdating;
        private const ushort _MaxBufferLength = 4096;

        private Socket _Socket;

        public SocketWatcher()
        {
            DiscoveryQueries = new ConcurrentHybridList<byte[]>();
            DirectedQueries = new ConcurrentHybridList<string>();
            Invalid = false;
            ListenPort = 0;
            LocalPort = 0;
            // IPAddress.None stays in place until a caller assigns the card address that
            // StartLocating binds to.
            NetworkCardAddress = IPAddress.None;
        }

        /// <summary>
        /// The finalizer runs the same cleanup, which tolerates a null or already closed socket.
        /// </summary>
        ~SocketWatcher()
        {
            Dispose();
        }

        void IDisposable.Dispose()
        {
            Dispose();
        }

        #region IDisposable Members
        public void Dispose()
        {
            // Shutdown, Close and Dispose each sit in their own try, so a failure in one still
            // lets the later steps run.
            try
            {
                if (_Socket != null)
                {
                    _Socket.Shutdown(SocketShutdown.Both);
                }
            }
            catch
            {
            }
            try
            {
                if (_Socket != null)
                {
                    _Socket.Close();
                }
            }
            catch
            {
            }
            try
            {
                if (_Socket != null)
                {
                    _Socket.Dispose();
                }
            }
            catch
            {
            }

            _Socket = null;
            // Only the broadcast queries are cleared; DirectedQueries keeps its addresses.
            DiscoveryQueries.Clear();
        }
        #endregion

        /// <summary>
        /// Pairs an endpoint with a socket.
        /// </summary>
        public struct SocketState
        {
            public EndPoint e;
            public Socket s;

            public SocketState(EndPoint ep, Socket skt)
            {
                this.e = ep;
                this.s = skt;
            }
        }

        #region Collections / Lists
        public ConcurrentHybridList<byte[]> DiscoveryQueries { get; set; }
        public ConcurrentHybridList<string> DirectedQueries { get; set; }
        #endregion

        #region Properties / Accessors
        public bool Invalid { get; private set; }
        public int ListenPort { get; set; }
        public int LocalPort { get; set; }
        public IPAddress NetworkCardAddress { get; set; }
        public bool IsUSB { get; internal set; }
        public EDiscoveryStrategy DiscoveryStrategy { get; set; }
        #endregion
        #region Methods - Public

        public void AddDiscoveryQuery(byte[] query)
        {
            // The query is copied so that later changes the caller makes to its array cannot alter
            // the stored bytes. Duplicates are judged by content, so adding {1,2,3} twice stores
            // one copy.
            var sendBuffer = new byte[query.Length];

            query.CopyTo(sendBuffer, 0);
            if (IsUnique(sendBuffer, DiscoveryQueries))
            {
                DiscoveryQueries.Add(sendBuffer);
            }
        }

        public void UpdateDirectedQueries(IEnumerable<string> addresses, bool addIP = true)
        {
            // An empty collection does nothing and writes no log entry. Otherwise each address
            // goes through the single-address overload, which applies the add or remove.
            if (addresses.Count() > 0)
            {
                var addText = (addIP ? "adding" : "removing");
                Program.WriteToLogFile(string.Format("{0}.UpdateDirectedQueries {1} unicast {2} IPs to socket watcher {3}", this.ToString(), addresses.Count(), addText, NetworkCardAddress), EventLogEntryType.Information);
                foreach (var address in addresses)
                {
                    UpdateDirectedQueries(address, addIP);
                }
            }
        }
        public void UpdateDirectedQueries(string address, bool addIP = true)
        {
            if (addIP)
            {
                // Adding an address already in the list does nothing, so each address gets each
                // discovery query once per run.
                if (IsUnique(address))
                {
                    DirectedQueries.Add(address);
                }
            }
            else
            {
                DirectedQueries.Remove(address);
            }
        }

        public bool StartLocating()
        {
            var worked = true;
            var numBytesSent = 0;

            // While an update is flagged, the method returns false without touching the socket or
            // the Invalid flag.
            if (_IsUpdating)
            {
                return false;
            }

            try
            {
                if (_Socket == null)
                {
                    // Placeholder source endpoint that BeginReceiveFrom requires; OnDataReceived
                    // reads the real sender in its own EndReceiveFrom call.
                    EndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);

                    _Socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                    _Socket.Blocking = true;
                    _Socket.ReceiveTimeout = 20000;
                    // Address reuse lets this socket bind to a local address and port that another
                    // socket already uses. Broadcast must be enabled for the sends to
                    // IPAddress.Broadcast.
                    _Socket.ExclusiveAddressUse = false;
                    _Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                    _Socket.EnableBroadcast = true;
                    // Binding to the card's address makes the sends leave through that card; with
                    // LocalPort 0 the system picks a free port.
                    _Socket.Bind(new IPEndPoint(NetworkCardAddress, LocalPort));
                    // The first receive is posted before any query goes out, so replies to the
                    // queries below already have a pending receive. The socket itself travels as
                    // AsyncState.
                    _Socket.BeginReceiveFrom(_Buffer, 0, _Buffer.Length, SocketFlags.None, ref remoteEP, new AsyncCallback(OnDataReceived), _Socket);
                }

                try
                {
                    var queryCount = 0;

                    foreach (var discoveryQuery in DiscoveryQueries.Enumerables)
                    {
                        // Example: with strategy Broadcast|Unicast, two discovery queries and
                        // three directed addresses of which one is on this card's subnet, the loop
                        // makes two broadcast sends and two unicast sends.
                        if ((DiscoveryStrategy & EDiscoveryStrategy.Broadcast) == EDiscoveryStrategy.Broadcast)
                        {
                            Program.WriteToLogFile(string.Format("{0}.StartLocating sending BROADCAST discovery[{1}] from {2}", ToString(), queryCount, NetworkCardAddress), EventLogEntryType.Information);
                            numBytesSent = _Socket.SendTo(discoveryQuery, discoveryQuery.Length, SocketFlags.None, new IPEndPoint(IPAddress.Broadcast, ListenPort));
                            Program.WriteToLogFile(string.Format("{0}.StartLocating sent {1} bytes", ToString(), numBytesSent), EventLogEntryType.Information);
                        }
                        else
                        {
                            Program.WriteToLogFile(string.Format("{0}.StartLocating skipping sending broadcast discovery[{1}]. strategy is {2}", ToString(), queryCount, DiscoveryStrategy), EventLogEntryType.Information);
                        }

                        if ((DiscoveryStrategy & EDiscoveryStrategy.Unicast) == EDiscoveryStrategy.Unicast || (DiscoveryStrategy & EDiscoveryStrategy.mDNS) == EDiscoveryStrategy.mDNS)
                        {
                            foreach (var dq in DirectedQueries.Enumerables)
                            {
                                var query = discoveryQuery;
                                // Only addresses in this card's subnet are queried from it. A
                                // malformed address is skipped.
                                IPAddress dqAddress;
                                if (IPAddress.TryParse(dq, out dqAddress) && IPHelper.IsInSameNetworkAs(NetworkCardAddress, dqAddress))
                                {
                                    try
                                    {
                                        Program.WriteToLogFile(string.Format("{0}.StartLocating sending directed discovery[{1}] from {2} to {3}", ToString(), queryCount, NetworkCardAddress, dq), EventLogEntryType.Information);
                                        numBytesSent = _Socket.SendTo(query, query.Length, SocketFlags.None, new IPEndPoint(dqAddress, ListenPort));
                                        Program.WriteToLogFile(string.Format("{0}.StartLocating sent {1} bytes", ToString(), numBytesSent), EventLogEntryType.Information);
                                    }
                                    catch (SocketException se)
                                    {
                                        // These three unreachable-target errors are dropped
                                        // without logging, while any other failure is logged.
                                        // Either way the loop goes on to the next address.
                                        if (se.SocketErrorCode != SocketError.AddressNotAvailable && se.SocketErrorCode != SocketError.NetworkUnreachable && se.SocketErrorCode != SocketError.HostUnreachable)
                                        {
                                            Program.WriteToLogFile(ToString() + ".StartLocating unicast discovery threw a socket exception " + se.ToString() + ". IP Address = " + dq, EventLogEntryType.Error);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Program.WriteToLogFile(ToString() + ".StartLocating unicast discovery threw exception " + ex.ToString() + ". IP Address = " + dq, EventLogEntryType.Error);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // A failure outside the per-address handlers, such as in a broadcast send,
                    // discards the socket so that the next call builds a new one.
                    _Socket.Close();
                    _Socket = null;
                    worked = false;
                }
            }
            catch (Exception)
            {
                // Reached when creating, configuring, binding or posting the first receive throws.
                Invalid = true;
                worked = false;
            }

            // numBytesSent holds only the latest send's count, so it stays zero when nothing was
            // sent, for example with no discovery queries or no matching strategy flag. The
            // watcher is then marked Invalid.
            if (numBytesSent == 0)
            {
                Program.WriteToLogFile(string.Format("{0}.StartLocating on IP {1} bytes sent was ZERO setting Invalid flag true", ToString(), NetworkCardAddress), EventLogEntryType.Information);
                Invalid = true;
                worked = false;
            }

            return worked;
        }

        public void StopLocating(bool notify)
        {
            try
            {
                // Closing the socket makes a pending receive end in ObjectDisposedException, which
                // OnDataReceived only logs. The next StartLocating then creates a new socket.
                if (_Socket != null)
                {
                    _Socket.Close();
                    _Socket = null;
                }
            }
            catch
            {
            }

            // LocatingStopped is raised only when notify is true and the event has a subscriber;
            // it carries IsUSB.
            if (notify)
            {
                if (LocatingStopped != null)
                {
                    LocatingStopped(IsUSB);
                }
            }
        }

        /// <summary>
        /// Called without an argument, it clears the flag.
        /// </summary>
        public void SetIsUpdating(bool updating = false)
        {
            lock (_updateLock)
            {
                _IsUpdating = updating;
            }
        }

        #endregion
        #region Methods - Private

        /// <summary>
        /// Linear scan comparing byte content; returns true when no stored buffer has the same
        /// length and bytes.
        /// </summary>
        private bool IsUnique(byte[] sendBuffer, ConcurrentHybridList<byte[]> buffers)
        {
            var isUnique = true;

            foreach (var buffer in buffers.Enumerables)
            {
                if (sendBuffer.SequenceEqual(buffer))
                {
                    isUnique = false;
                    break;
                }
            }

            return isUnique;
        }

        private bool IsUnique(string address)
        {
            return !DirectedQueries.Contains(address);
        }

        /// <summary>
        /// AsyncState is the socket that posted this receive, which can differ from _Socket after a
        /// restart. A connection reset posts the next receive again; any other exception ends the
        /// receive loop, because no new receive is posted.
        /// </summary>
        private void OnDataReceived(IAsyncResult ar)
        {
            // Placeholder that EndReceiveFrom overwrites with the sender; the same variable then
            // seeds the next receive.
            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            var senderSocket = ar.AsyncState as Socket;

            try
            {
                senderSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                var bytesRead = senderSocket.EndReceiveFrom(ar, ref remote);
                var data = new byte[bytesRead];

                // A zero-length datagram raises no event, but the next receive is still posted.
                if (data.Length > 0)
                {
                    Program.WriteToLogFile(remote.ToString() + ".OnDataReceived called", EventLogEntryType.Information);
                    // The bytes are copied out of the shared buffer before the next receive is
                    // posted, since that receive writes into the same array.
                    Buffer.BlockCopy(_Buffer, 0, data, 0, bytesRead);
                    SendGotData(GetIpAddress(remote), data, data.Length);
                }

                // The next receive goes on the current _Socket; after StopLocating that field is
                // null and the receive loop ends.
                if (_Socket != null)
                {
                    _Socket.BeginReceiveFrom(_Buffer, 0, _Buffer.Length, SocketFlags.None, ref remote, new AsyncCallback(OnDataReceived), _Socket);
                }
            }
            catch (ObjectDisposedException ex)
            {
                Program.WriteToLogFile(ToString() + ".OnDataReceived " + ex.Message, EventLogEntryType.Information);
            }
            catch (Exception ex)
            {
                Program.WriteToLogFile(ex.Message, EventLogEntryType.Error);
                var se = ex as SocketException;
                if (se != null && se.SocketErrorCode == SocketError.ConnectionReset && _Socket != null)
                {
                    try
                    {
                        _Socket.BeginReceiveFrom(_Buffer, 0, _Buffer.Length, SocketFlags.None, ref remote, new AsyncCallback(OnDataReceived), _Socket);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        #region delegates
        /// <summary>
        /// Each raise also carries this watcher's IsUSB value.
        /// </summary>
        internal delegate void GotDataDelegate(IPAddress address, byte[] data, int length, bool isUSB);
        internal event GotDataDelegate GotData;
        internal delegate void LocatingStoppedDelegate(bool isUSB);
        internal event LocatingStoppedDelegate LocatingStopped;
        #endregion
        /// <summary>
        /// Returns null for an endpoint that is not an IPEndPoint.
        /// </summary>
        private IPAddress GetIpAddress(EndPoint ep)
        {
            var endpoint = ep as IPEndPoint;

            if (endpoint != null)
            {
                return endpoint.Address;
            }
            return null;
        }
        private void SendGotData(IPAddress address, byte[] data, int length)
        {
            // With no subscriber, the received data is dropped.
            if (GotData != null)
            {
                GotData(address, data, length, IsUSB);
            }
        }
        #endregion
    }
}
