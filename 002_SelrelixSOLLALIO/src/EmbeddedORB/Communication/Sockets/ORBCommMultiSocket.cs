using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets
{
    /// <summary>
    /// Server-side transport that fans in several TCP clients: each accepted client gets its own
    /// ORBCommSocket, completed requests queue in _pendingRequestList, and send answers whichever
    /// socket the last receive returned a packet from.
    /// </summary>
    public class ORBCommMultiSocket :
        ORB_Communication,
        IOrbCommMultiSocket
    {
        #region TCP Connection Built-up
        private void ConnectionServer_TcpConnectionEstablished(object sender, ConnectionChangedEventArgs e)
        {
            // Runs on the connection server's accept path, so the new socket starts receiving
            // before it is registered in the dictionary; a request completed by then is queued
            // on registration.
            RegisterOrbCommSocket(e.ConnectedClient);
        }

        /// <summary>
        /// Notification interface when the connection to the ORB_CommSocket client is not available.
        /// </summary>
        /// <param name="sender">ORB CommSocket object.</param>
        /// <param name="e">The EventArguments.</param>
        private void OrbComSocket_ConnectionNotAvailable(object sender, System.EventArgs e)
        {
            // Unregisters the socket and hands its TcpClient back to the server, which may restart
            // listening if it had stopped at the connection limit.
            RemoveOrbCommSocket((ORBCommSocket)sender);
        }

        /// <summary>
        /// Notification interface when a new EIOP_Packet is available.
        /// </summary>
        /// <param name="sender">ORB CommSocket object.</param>
        /// <param name="e">The EventArguments.</param>
        private void OrbComSocket_EiopPacketReceived(object sender, System.EventArgs e)
        {
            // the request is only buffered until the request for up to MaxPendingRequests arrives
            //
            if (_pendingRequestList.Count < MaxPendingRequests)
            {
                // The count check above is made outside the lock, so two callbacks arriving
                // together can both pass it and push the list one past MaxPendingRequests.
                lock (_lock)
                {
                    // add to the pending requests (once: RegisterOrbCommSocket may have queued it)
                    if (!_pendingRequestList.Contains((ORBCommSocket)sender))
                        _pendingRequestList.Add((ORBCommSocket)sender);
                    // Signal that the event handler is finished
                    // and that you are waiting for the next event.
                    _packetReceivedEvent.Set();
                }
            }
            else
            {
                // When the buffer is full the request is dropped; the client's socket keeps the
                // packet but is not queued, so receive will not return it.
                ORBCommSocket orbCommSocket = (ORBCommSocket)sender;
                AbstractEIOPPacket recipet = orbCommSocket.ReceivedEiopPacket;
                System.Console.WriteLine(System.DateTime.Now.ToShortDateString()
                                              + " " + System.DateTime.Now.ToLongTimeString()
                                              + " Server request buffer is full. Discard request");
            }
        }
        #endregion

        #region Construction & Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ipeEdpoint">Local serving endpoint.</param>
        /// <param name="maxConnections">Maximum number of client connections the server accepts.</param>
        public ORBCommMultiSocket(IPEndPoint ipeEdpoint, int maxConnections)
        {
            _connectionServer = new TcpConnectionServerAsync(ipeEdpoint, maxConnections);
            // Zero until the first client registers, so with no clients every arriving packet
            // would be discarded; RegisterOrbCommSocket raises it to the client count.
            MaxPendingRequests = 0;
            _connectionServer.TcpConnectionEstablished += ConnectionServer_TcpConnectionEstablished;
            // Start Wait for client to connect
            _connectionServer.StartListening();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tcpConnectionServer">TCP Connection Server.</param>
        public ORBCommMultiSocket(ITcpConnectionServer tcpConnectionServer)
        {
            _connectionServer = tcpConnectionServer;
            MaxPendingRequests = 0;
            _connectionServer.TcpConnectionEstablished += ConnectionServer_TcpConnectionEstablished;
            // Start Wait for client to connect
            _connectionServer.StartListening();
        }
        #endregion

        #region ORB Communication Members
        public void Close()
        {
            close();
        }
        #endregion

        #region internal management helpers

        private void RegisterOrbCommSocket(System.Net.Sockets.TcpClient tcpClient)
        {
            ORBCommSocket orbComSocket = new ORBCommSocket(tcpClient.Client);
            orbComSocket.ReadTimeout = ReadTimeout;
            orbComSocket.WriteTimeout = WriteTimeout;
            lock (_lock)
            {
                orbComSocket.EiopPacketReceived += OrbComSocket_EiopPacketReceived;
                orbComSocket.ConnectionNotAvailable += OrbComSocket_ConnectionNotAvailable;
                _orbCommSocketDict.Add(orbComSocket, tcpClient);
                // One pending slot per connected client: with 3 clients at most 3 requests wait,
                // matching one outstanding request per client.
                this.MaxPendingRequests = _orbCommSocketDict.Count;
                // A request that completed before the handler was attached, or while no slot
                // existed yet, was not queued: queue it now.
                if ((orbComSocket.ReceivedEiopPacket != null) && !_pendingRequestList.Contains(orbComSocket))
                {
                    OrbComSocket_EiopPacketReceived(orbComSocket, System.EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Safe to call twice for the same socket; the ContainsKey guard makes a second disconnect
        /// notification a no-op.
        /// </summary>
        private void RemoveOrbCommSocket(ORBCommSocket orbCommSocket)
        {
            lock (_lock)
            {
                if (_orbCommSocketDict.ContainsKey(orbCommSocket))
                {
                    orbCommSocket.EiopPacketReceived -= OrbComSocket_EiopPacketReceived;
                    orbCommSocket.ConnectionNotAvailable -= OrbComSocket_ConnectionNotAvailable;
                    TcpClient tcpClient = _orbCommSocketDict[orbCommSocket];
                    // Closes the TcpClient and may trigger the server's listener restart while
                    // this lock is held.
                    _connectionServer.RemoveTcpClient(tcpClient);
                    _orbCommSocketDict.Remove(orbCommSocket);
                    _pendingRequestList.Remove(orbCommSocket);
                    // Clearing the reply target stops a later send from writing to a client that
                    // is already gone.
                    if ((_actualSocket != null) && (_actualSocket.Equals(orbCommSocket)))
                    {
                        _actualSocket = null;
                    }
                    this.MaxPendingRequests = _orbCommSocketDict.Count;
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// A new value is pushed to every connected socket and is also used for sockets registered
        /// later.
        /// </summary>
        public int ReadTimeout
        {
            get
            {
                return _readTimeout;
            }
            set
            {
                _readTimeout = value;
                // Enumerated without _lock, so a client connecting or leaving at the same moment
                // can make this foreach throw.
                foreach (ORBCommSocket socket in _orbCommSocketDict.Keys)
                {
                    socket.ReadTimeout = value;
                }
            }
        }

        public int WriteTimeout
        {
            get
            {
                return _writeTimeout;
            }
            set
            {
                _writeTimeout = value;
                foreach (ORBCommSocket socket in _orbCommSocketDict.Keys)
                {
                    socket.WriteTimeout = value;
                }
            }
        }

        public int MaxPendingRequests { get; set; }
        public int PendingRequests
        {
            get
            {
                return _pendingRequestList.Count;
            }
        }

        public ITcpConnectionServer TcpConnectionServer
        {
            get { return _connectionServer; }
        }
        #endregion

        #region ORB Communication Implementation

        /// <summary>
        /// query of connection state.
        /// </summary>
        /// <returns></returns>
        public bool isOpen()
        {
            // hmmm, if the connection server does not provide one socket, there is no chance (that I know of) 
            // to change the status of the ORBCommMultiSocket.
            // server or client can't know if the other is really connected. This will only realized afterwards
            // by testing the connection.
            if (_orbCommSocketDict.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Close the communication connection to the ORB server (PC_ORB_CommSocket legacy).
        /// </summary>
        public void close()
        {
            // The connection server is unhooked and closed first so no new client can register
            // while the existing ones are torn down.
            lock (_lock)
            {
                _connectionServer.TcpConnectionEstablished -= ConnectionServer_TcpConnectionEstablished;
                _connectionServer.Close();

                foreach (ORBCommSocket orbCommSocket in _orbCommSocketDict.Keys)
                {
                    orbCommSocket.EiopPacketReceived -= OrbComSocket_EiopPacketReceived;
                    orbCommSocket.ConnectionNotAvailable -= OrbComSocket_ConnectionNotAvailable;
                    // ORBCommSocket.close raises ConnectionNotAvailable, but the handler was
                    // removed just above, so the dictionary is not modified during this
                    // enumeration.
                    orbCommSocket.close();
                }

                _orbCommSocketDict.Clear();
                _pendingRequestList.Clear();

                if (_actualSocket != null)
                {
                    // Normally already closed by the loop above, since the actual socket is also a
                    // dictionary key.
                    _actualSocket.close();
                    _actualSocket = null;
                }
            }
        }

        /// <summary>
        /// Receiving of any EIOP Packet from the ORB connection.
        /// </summary>
        /// <param name="timeout">Timeout for receiving in ms.</param>
        /// <returns>The received EIOP_DataPacket.</returns>
        public EIOP_DataPacket receive(int timeout)
        {
            lock (_lock)
            {
                if (_pendingRequestList.Count > 0)
                {
                    // this is not must be necessary but to be sure
                    // we have to remember the elements in the list that are actually not available for fast delete
                    List<ORBCommSocket> deleteList = new List<ORBCommSocket>();
                    deleteList.Clear();
                    // find and return the first object that is still available for communication
                    // and offers a valid package
                    foreach (ORBCommSocket orbCommSocket in _pendingRequestList)
                    {
                        EIOP_DataPacket receivedPacket = orbCommSocket.ReceivedEiopPacket;
                        // A socket in the list with no packet is treated as no longer usable and
                        // is removed after the loop, since the list cannot change while it is
                        // being enumerated.
                        if (receivedPacket == null)
                        {
                            // ups, if its null, it is not available
                            deleteList.Add(orbCommSocket);
                        }
                        else
                        {
                            _actualSocket = orbCommSocket;
                            // Set state correct for next trigger
                            _packetReceivedEvent.Reset();
                            // We have found the next package
                            return receivedPacket;
                        }
                    }
                    // delete not available clients
                    if (deleteList.Count > 0)
                    {
                        string message = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString() +
                                         " Remove useless Clients = " + deleteList.Count;
                        System.Console.WriteLine(message);
                        System.Diagnostics.Trace.WriteLine(message);
                        foreach (ORBCommSocket orbCommSocket in deleteList)
                        {
                            _pendingRequestList.Remove(orbCommSocket);
                        }
                        deleteList.Clear();
                    }
                }
            }
            // Waits outside the lock so packet callbacks can take _lock, queue the sender and set
            // the event.
            if (_packetReceivedEvent.WaitOne(timeout, false))
            {
                lock (_lock)
                {
                    // at least we should find something in the list
                    // find and return the first object that is still available for communication
                    // and offers a valid package
                    foreach (ORBCommSocket orbCommSocket in _pendingRequestList)
                    {
                        EIOP_DataPacket receivedPacket = orbCommSocket.ReceivedEiopPacket;
                        if (receivedPacket != null)
                        {
                            _actualSocket = orbCommSocket;
                            // We have found the next package
                            return receivedPacket;
                        }
                    }
                    // ok, seems something went really wrong b/c we did not find anything
                    AbstractORBCommunicationException exception = new ORBCommunicationException("EIOP Packet not found");
                    throw exception;
                }
            }
            // Connection timeout 
            AbstractORBCommunicationException reThrow = new ORBCommunicationException("ORB communication timeout.");
            throw reThrow;
        }


        /// <summary>
        /// Sending of any EIOP_Packets to the ORB.
        /// </summary>
        /// <param name="eiopPacket">The EIOP_Packet that should be send.</param>
        public void send(EIOP_DataPacket eiopPacket)
        {
            // A reply is only possible after receive has picked a client; without one the packet
            // is silently not sent.
            if (_actualSocket != null)
            {
                lock (_lock)
                {
                    // The pending slot is freed before the reply goes out: a client may send its
                    // next request as soon as it has the reply, and a full list discards it.
                    _pendingRequestList.Remove(_actualSocket);
                }
                _actualSocket.send(eiopPacket);
            }
        }

        /// <summary>
        /// Reset the Paket Reception Handler to initial state. (For debbuging only)
        /// </summary>
        /// <param name="forceReset"></param>
        public void resetReceptionHandler(bool forceReset)
        {
            lock (_lock)
            {
                foreach (KeyValuePair<ORBCommSocket, TcpClient> kvp in _orbCommSocketDict)
                {
                    kvp.Key.resetReceptionHandler(forceReset);
                }
            }
        }
        #endregion

        #region Local Data
        private readonly object _lock = new object();
        private readonly AutoResetEvent _packetReceivedEvent = new AutoResetEvent(false);
        private int _readTimeout;
        private int _writeTimeout;
        private readonly ITcpConnectionServer _connectionServer;
        private readonly Dictionary<ORBCommSocket, TcpClient> _orbCommSocketDict = new Dictionary<ORBCommSocket, TcpClient>();
        private readonly List<ORBCommSocket> _pendingRequestList = new List<ORBCommSocket>();
        private ORBCommSocket _actualSocket;
        #endregion
    }
}
