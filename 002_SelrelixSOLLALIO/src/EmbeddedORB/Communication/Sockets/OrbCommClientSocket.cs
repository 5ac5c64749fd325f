using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets
{
    /// <summary>
    /// Implements the Communication-Object to the Client-Side
    /// </summary>
    public class OrbCommClientSocket : ORB_Communication
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serverAddress">IP-Address of the Serveraddress to connect to</param>
        /// <param name="serverPort">Portnumber of the host to connect</param>
        public OrbCommClientSocket(IPAddress serverAddress, int serverPort)
        {
            _serverAddress = serverAddress;
            _serverPort = serverPort;

            // Connects synchronously and throws once all retries fail. Reception starts right
            // after, so packets can arrive before any handler is subscribed; they still signal
            // PacketReceivedEvent.
            EstablishTcpConnection(true);

            ReceptionHandler.reset();
            BeginReceive();
        }

        #endregion

        #region Event handling

        public event EventHandler EiopPacketReceived;
        public event EventHandler ConnectionNotAvailable;

        #endregion

        #region Private & Protected fields

        /// <summary>
        /// Number of consecutive failed connect attempts allowed before the last exception is
        /// rethrown.
        /// </summary>
        readonly int _maxReconnectRetries = 5;
        private readonly IPAddress _serverAddress;
        private readonly int _serverPort;
        private int _reconnectRetries;
        private TcpClient _tcpClient;
        private Socket _socket;
        private int _readTimeOutBackup;
        private int _writeTimeOutBackup;
        /// <summary>
        /// Taken by a send and by the reception callback before either replaces the lost socket, so
        /// only the first of them reconnects.
        /// </summary>
        private readonly object _reconnectLock = new object();

        protected PacketReceptionHandler ReceptionHandler = new PacketReceptionHandler();
        /// <summary>
        /// One-byte buffer, so each callback feeds exactly one byte to the reception handler.
        /// </summary>
        protected Byte[] ReceivedByte = new Byte[1];
        /// <summary>
        /// Also set when the connection is lost, so a waiting receive wakes early and then throws a
        /// timeout because no finished packet is present.
        /// </summary>
        protected AutoResetEvent PacketReceivedEvent = new AutoResetEvent(false);

        #endregion

        #region receiving-stuff

        protected void BeginReceive()
        {
            bool triggerConnectionNotAvailable = false;
            try
            {
                // Only one receive is pending at a time; ReadCallback re-arms it. The socket is its
                // state, so a callback can tell a socket that a reconnect has since replaced.
                _socket.BeginReceive(ReceivedByte, 0, 1, SocketFlags.None, ReadCallback, _socket);
            }
            catch (SocketException socketException)
            {
                Trace.WriteLine(GetType().Name + "." + MethodBase.GetCurrentMethod().Name +
                                "SocketException occured " + socketException.Message);
                triggerConnectionNotAvailable = true;

                switch ((SocketError)socketException.ErrorCode)
                {
                    // Reconnects and re-arms at once. EstablishTcpConnection may still throw once
                    // its retries are used up.
                    case SocketError.ConnectionReset:
                        EstablishTcpConnection();
                        BeginReceive();
                        return;

                    case SocketError.TooManyOpenSockets:    // no break
                    case SocketError.ConnectionAborted:     // no break
                    case SocketError.Disconnecting:         // no break
                        return;

                    default:
                        throw;
                }
            }
            catch (ObjectDisposedException)
            {
                triggerConnectionNotAvailable = true;

                return;
            }
            finally
            {
                // The event is raised only if the socket is no longer connected.
                if (triggerConnectionNotAvailable && !_socket.Connected)
                {
                    RiseConnectionNotAvailable();
                }
            }
        }

        protected void ReadCallback(IAsyncResult asyncResult)
        {
            // A receive on a socket that a reconnect closed ends there: the new socket has its own.
            Socket socket = (Socket)asyncResult.AsyncState;
            if (socket != _socket)
            {
                return;
            }

            bool beginReceive = false;
            try
            {
                // A return of 0 means the peer closed the connection. beginReceive then stays
                // false, and reception stops with the handler reset.
                if (socket.EndReceive(asyncResult) > 0)
                {

                    ReceptionHandler.receiveByte(ReceivedByte[0]);
                    if (ReceptionHandler.Mode == ReceptionMode.Finished)
                    {
                        RiseEiopPacketReceivedEvent();
                        PacketReceivedEvent.Set();
                    }

                    beginReceive = true;
                }
            }
            catch (EIOP_DataPacketException)
            {
                //gets cought when an eiop-Error occurs
                beginReceive = true;
            }
            catch (SocketException socketException)
            {
                Trace.WriteLine(GetType().Name + "." + MethodBase.GetCurrentMethod().Name +
                                "SocketException occured " + socketException.Message);
                switch ((SocketError)socketException.ErrorCode)
                {
                    case SocketError.ConnectionReset:
                        lock (_reconnectLock)
                        {
                            // A send that met the reset first has reconnected and receives already.
                            if (socket != _socket)
                            {
                                return;
                            }
                            EstablishTcpConnection();
                        }
                        beginReceive = true;
                        break;

                    case SocketError.Interrupted:
                    case SocketError.TooManyOpenSockets:
                    case SocketError.ConnectionAborted:
                    case SocketError.Disconnecting:
                        break;

                    default:
                        Trace.WriteLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() +
                                        "ORBCommSocket.ReadCallback unhandled Exception" + socketException.Message);
                        // Any other socket error also ends reception on this connection.
                        break;
                }
            }
            catch (ObjectDisposedException)
            {
            }

            // Any outcome other than a re-arm, on the current socket, releases a waiting receive
            // and reports the connection as lost.
            if (beginReceive)
            {
                BeginReceive();
            }
            else
            {
                lock (_reconnectLock)
                {
                    // Closed by a reconnect, not lost: the new socket has its own receive.
                    if (socket != _socket)
                    {
                        return;
                    }
                }
                ReceptionHandler.reset();
                PacketReceivedEvent.Set();
                RiseConnectionNotAvailable();
            }
        }

        protected void RiseEiopPacketReceivedEvent()
        {
            if (EiopPacketReceived != null)
            {
                EiopPacketReceived(this, EventArgs.Empty);
            }
        }

        protected void RiseConnectionNotAvailable()
        {
            if (ConnectionNotAvailable != null)
            {
                ConnectionNotAvailable(this, EventArgs.Empty);
            }
        }

        #endregion

        #region IORBCommunication Member

        public EIOP_DataPacket ReceivedEiopPacket
        {
            get { return ReceptionHandler.ReceivedDataPacket; }
        }

        /// <summary>
        /// ReceiveTimeout affects only synchronous socket reads, not the BeginReceive loop. The
        /// value is also stored so a reconnect can reapply it.
        /// </summary>
        public int ReadTimeout
        {
            get { return _socket.ReceiveTimeout; }
            set
            {
                _socket.ReceiveTimeout = value;
                _readTimeOutBackup = value;
            }
        }

        public int WriteTimeout
        {
            get { return _socket.SendTimeout; }
            set
            {
                _socket.SendTimeout = value;
                _writeTimeOutBackup = value;
            }
        }

        public Boolean isOpen()
        {
            return _socket.Connected;
        }

        public void close()
        {
            // A pending receive callback can then hit ObjectDisposedException and raise
            // ConnectionNotAvailable a second time.
            _socket.Close();
            RiseConnectionNotAvailable();
        }


        public EIOP_DataPacket receive(int timeout)
        {
            if (PacketReceivedEvent.WaitOne(timeout, false))
            {
                if (ReceptionHandler.Mode == ReceptionMode.Finished)
                {
                    return ReceptionHandler.ReceivedDataPacket;
                }
            }

            Trace.WriteLine(GetType().Name + "." + MethodBase.GetCurrentMethod().Name + "(timeout:" +
                            timeout.ToString() + ") ORBCommunicationTimeoutException");
            throw new ORBCommunicationTimeoutException();
        }

        public void send(EIOP_DataPacket eiopPacket)
        {
            Socket socket = _socket;
            try
            {
                socket.Send(eiopPacket.PacketStream);
            }
            catch (SocketException socketException)
            {
                Trace.WriteLine(GetType().Name + "." + MethodBase.GetCurrentMethod().Name +
                                "SocketException occured " + socketException.Message);
                // 10054 is the Winsock connection-reset code, 10058 (shut down) what Mono reports
                // once the peer has closed. The packet is resent once a new connection is
                // established and receiving on it started, by this send or by the reception
                // callback that met the same reset. Other socket errors end the send without
                // rethrowing.
                if (socketException.ErrorCode == 10054 || socketException.ErrorCode == 10058)
                {
                    Trace.WriteLine(GetType().Name + "." + MethodBase.GetCurrentMethod().Name +
                                    "SocketException occured " + socketException.Message);
                    lock (_reconnectLock)
                    {
                        if (socket == _socket)
                        {
                            EstablishTcpConnection();
                            BeginReceive();
                        }
                    }
                    send(eiopPacket);
                }
            }
            catch (ObjectDisposedException)
            {
                // A failed reconnect left the socket closed: connect again the same way. The
                // reception callback's reconnect closes it too; the packet then goes out on its
                // new socket. A socket that close() closed stays closed.
                lock (_reconnectLock)
                {
                    if (socket == _socket)
                    {
                        if (_reconnectRetries == 0)
                        {
                            throw;
                        }
                        EstablishTcpConnection();
                        BeginReceive();
                    }
                }
                send(eiopPacket);
            }
        }

        #endregion

        #region Helper Stuff

        private void EstablishTcpConnection(bool callFromConstructor = false)
        {
            try
            {
                Trace.WriteLine(GetType().Name + ":" + MethodBase.GetCurrentMethod().Name +
                                "() ==> Retry " + _reconnectRetries + " of " + _maxReconnectRetries);
                if (_tcpClient != null)
                    _tcpClient.Close();

                if (_socket != null)
                    _socket.Close();

                // The address is converted to a string for the host-name constructor. NoDelay
                // sends small packets without Nagle buffering.
                _tcpClient = new TcpClient(_serverAddress + "", _serverPort);
                _tcpClient.Client.NoDelay = true;
                _socket = _tcpClient.Client;

                // On first connect, the new socket's default timeouts are saved. On a reconnect,
                // the saved values are applied to the new socket.
                if (callFromConstructor)
                {
                    _writeTimeOutBackup = WriteTimeout;
                    _readTimeOutBackup = ReadTimeout;
                }
                else
                {
                    WriteTimeout = _writeTimeOutBackup;
                    ReadTimeout = _readTimeOutBackup;
                }

                // The counter is reset only after a successful connect, so failures across calls
                // add up until one succeeds.
                _reconnectRetries = 0; //gutes verbindung
                // A loss signalled by the old connection must not end a receive on this one.
                PacketReceivedEvent.Reset();
            }
            catch (Exception)
            {
                // The retry is recursive. With _maxReconnectRetries at 5, the fifth consecutive
                // failure rethrows.
                _reconnectRetries++;
                if (_reconnectRetries >= _maxReconnectRetries)
                {
                    throw;
                }
                else
                {
                    EstablishTcpConnection();
                }
            }
        }

        public void resetReceptionHandler(bool forceReset)
        {
            ReceptionHandler.reset(forceReset);
        }

        #endregion
    }
}
