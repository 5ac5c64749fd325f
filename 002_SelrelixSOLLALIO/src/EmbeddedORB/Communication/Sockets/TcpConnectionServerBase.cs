/*
 * Holds the shared state of a TCP connection server: a TcpListener for one endpoint, the list of
 * accepted TcpClients guarded by Lock, a connection limit and a Listening flag. StartListening
 * starts the listener and hands accepting to a subclass through StartListenerThread and
 * DoListening. The subclass adds each client and reports it through OnTcpConnectionEstablished.
 * RemoveTcpClient drops a client, raises TcpConnectionDisconnected and restarts listening once a
 * slot is free; each start or stop is logged and raised as TcpConnectionServerWorkModeChanged. Two
 * small EventArgs types carry the client and the work-mode message.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Collections.Generic;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets
{
    /// <summary>
    /// Carries the TcpClient whose connection was made or dropped.
    /// </summary>
    public class ConnectionChangedEventArgs : EventArgs
    {
        public ConnectionChangedEventArgs(TcpClient tcpClient)
        {
            _tcpClient = tcpClient;
        }

        public TcpClient ConnectedClient
        {
            get { return _tcpClient; }
        }

        private readonly TcpClient _tcpClient;
    }

    /// <summary>
    /// Carries the text of a work-mode change, which is empty when a stop produced no error.
    /// </summary>
    public class ServerWorkModeChangedEventArgs : EventArgs
    {
        public ServerWorkModeChangedEventArgs(string message)
        {
            _message = message;
        }

        public string Message
        {
            get { return _message; }
        }

        private readonly string _message;
    }

    public abstract class TcpConnectionServerBase
        : ITcpConnectionServer, IDisposable
    {
        public event EventHandler<ConnectionChangedEventArgs> TcpConnectionEstablished;
        public event EventHandler<ConnectionChangedEventArgs> TcpConnectionDisconnected;
        public event EventHandler TcpConnectionServerWorkModeChanged;

        public TcpConnectionServerBase(IPEndPoint listeningEndpoint, int maxNbrOfConnections)
        {
            // The limit can only be raised above the field's default of 1. For example, 0 or -3
            // leave it at 1, while 5 makes it 5.
            if (maxNbrOfConnections > _maxNbrOfConnections)
            {
                _maxNbrOfConnections = maxNbrOfConnections;
            }
            // The listener is created but not started; nothing listens until StartListening runs.
            TcpListener = new TcpListener(listeningEndpoint);
        }

        public int NbrOfConnections
        {
            get { return TcpClients.Count; }
        }

        public int MaxNbrOfConnections
        {
            get { return _maxNbrOfConnections; }
        }

        public bool IsListening
        {
            get
            {
                return Listening;
            }
        }

        public void StartListening()
        {
            // Returns without doing anything when already listening or when the client list is
            // full, so repeated calls and calls at the limit have no effect.
            if (Listening)
            {
                return;
            }

            if (TcpClients.Count >= _maxNbrOfConnections)
            {
                return;
            }

            try
            {
                TcpListener.Start();
                Listening = true;
                // After a successful start, the work-mode message is the listener's local
                // endpoint.
                RiseWorkModeChanged(TcpListener.LocalEndpoint.ToString());
            }
            catch (SocketException socketException)
            {
                TcpListener.Stop();
                Listening = false;
                // The four listed errors end the start without an exception; any other error is
                // rethrown to the caller.
                switch ((SocketError)socketException.ErrorCode)
                {
                    case SocketError.AccessDenied:
                    case SocketError.TooManyOpenSockets:
                    case SocketError.AddressAlreadyInUse:
                    case SocketError.ProcessLimit:
                        StopListening(socketException.Message);
                        return;
                    default:
                        StopListening(socketException.Message);
                        throw;
                }
            }
            // Runs only after a successful start. Each subclass decides whether accepting runs on
            // its own thread or on async callbacks.
            StartListenerThread();
        }

        public void StopListening()
        {
            if (!IsListening)
            {
                return;
            }
            string message = String.Empty;
            try
            {
                // A stop error is not rethrown; its text becomes the work-mode message, and
                // Listening is cleared in every case.
                TcpListener.Stop();
            }
            catch (SocketException socketException)
            {
                if (socketException != null)
                {
                    message += socketException.Message;
                }
            }
            finally
            {
                Listening = false;
                RiseWorkModeChanged(message);
            }
        }

        private bool CheckSocketConnection(Socket socket)
        {
            // Tests the connection with a zero-byte send in non-blocking mode and always restores
            // the caller's blocking mode afterwards. Any error other than the would-block code
            // counts as disconnected.
            bool blockingMode = socket.Blocking;
            bool connectionIsOk = false;
            try
            {
                byte[] tmp = new byte[1];
                socket.Blocking = false;
                socket.Send(tmp, 0, SocketFlags.None);
                connectionIsOk = true;
            }
            catch (SocketException socketException)
            {
                // 10035 == WSAEWOULDBLOCK
                if (socketException.NativeErrorCode.Equals(10035))
                {
                    // Still connected, but the Send would block
                    connectionIsOk = true;
                }
                else
                {
                    // Disconnected
                    connectionIsOk = false;
                }
            }
            finally
            {
                socket.Blocking = blockingMode;
            }
            return connectionIsOk;
        }

        public void RemoveTcpClient(TcpClient tcpClient)
        {
            // The whole removal runs under Lock, including the disconnect event and
            // StartListening, so their handlers run while the lock is held.
            lock (Lock)
            {
                TcpClients.Remove(tcpClient);
                // The count that RiseClientDisconnected logs already excludes the removed client.
                RiseClientDisconnected(tcpClient);
                tcpClient.Close();
                // try to revive the listener if possilbe
                if (!IsListening && TcpClients.Count < MaxNbrOfConnections)
                {
                    // Example with a limit of 1: removing the only client leaves the count at 0,
                    // which is below 1, so the listener starts again and can accept a new client.
                    StartListening();
                    System.Console.WriteLine("Tcp Connection Listener automatic Restarted");
                    System.Diagnostics.Trace.WriteLine("Tcp Connection Listener automatic Restarted");
                }
            }
        }

        public void Close()
        {
            // Accepting stops first; then each tracked client is closed.
            StopListening();
            foreach (TcpClient tcpClient in TcpClients)
            {
                tcpClient.Close();
            }
        }

        public void Dispose()
        {
            Close();
        }

        #region Implemetation Helpers
        protected void StopListening(string message)
        {
            if (!IsListening)
            {
                return;
            }

            try
            {
                TcpListener.Stop();
            }
            catch (SocketException socketException)
            {
                if (socketException != null)
                {
                    message += "\t" + socketException.Message;
                }
            }
            finally
            {
                Listening = false;
                RiseWorkModeChanged(message);
            }
        }

        protected void RiseWorkModeChanged(string message)
        {
            // Called after Listening has changed, so the logged flag shows the new state.
            string statusMsg = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString() +
                               " Tcp Connection Server: Listening = " + IsListening.ToString()
                               + "\t" + message;
            System.Console.WriteLine(statusMsg);
            System.Diagnostics.Trace.WriteLine(statusMsg);

            if (TcpConnectionServerWorkModeChanged != null)
            {
                // The event is declared as a plain EventHandler, so subscribers receive
                // ServerWorkModeChangedEventArgs typed as EventArgs and must cast it to read
                // Message.
                TcpConnectionServerWorkModeChanged(this, new ServerWorkModeChangedEventArgs(message));
            }
        }

        protected void RiseClientDisconnected(TcpClient tcpClient)
        {
            string statusMsg = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString() +
                               " Tcp Client Disconnected";
            string connectedClientsMsg = "Connected Clients: " + this.TcpClients.Count.ToString();
            System.Console.WriteLine(statusMsg);
            System.Console.WriteLine(connectedClientsMsg);
            System.Diagnostics.Trace.WriteLine(statusMsg);
            System.Diagnostics.Trace.WriteLine(connectedClientsMsg);


            if (TcpConnectionDisconnected != null)
            {
                TcpConnectionDisconnected(this, new ConnectionChangedEventArgs(tcpClient));
            }
        }

        protected virtual void OnTcpConnectionEstablished(ConnectionChangedEventArgs e)
        {
            string statusMsg = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString() +
                               " Tcp Connection available: Client IPAddress = " +
                               e.ConnectedClient.Client.LocalEndPoint.ToString();
            // Subclasses add the client before calling this, so the logged count includes it.
            string connectedClientsMsg = "Connected Clients: " + this.TcpClients.Count.ToString();
            System.Console.WriteLine(statusMsg);
            System.Console.WriteLine(connectedClientsMsg);
            System.Diagnostics.Trace.WriteLine(statusMsg);
            System.Diagnostics.Trace.WriteLine(connectedClientsMsg);

            if (TcpConnectionEstablished != null)
            {
                TcpConnectionEstablished(this, e);
            }
        }

        protected virtual void OnTcpConnectionDisconnected(ConnectionChangedEventArgs e)
        {
            if (TcpConnectionDisconnected != null)
            {
                TcpConnectionDisconnected(this, e);
            }
        }

        protected virtual void OnTcpConnectionServerWorkModeChanged()
        {
            if (TcpConnectionServerWorkModeChanged != null)
            {
                TcpConnectionServerWorkModeChanged(this, EventArgs.Empty);
            }
        }

        protected abstract void DoListening();
        protected abstract void StartListenerThread();
        #endregion

        #region Local Data
        /// <summary>
        /// One listener serves the whole lifetime of the object and is stopped and restarted in
        /// place.
        /// </summary>
        protected readonly TcpListener TcpListener;
        protected readonly object Lock = new object();
        /// <summary>
        /// A default limit of 1, which only a larger constructor argument replaces.
        /// </summary>
        protected readonly int _maxNbrOfConnections = 1;
        protected readonly List<TcpClient> TcpClients = new List<TcpClient>();
        /// <summary>
        /// True from a successful start until the next stop.
        /// </summary>
        protected bool Listening = false;
        #endregion
    }

}
