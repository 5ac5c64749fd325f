/*
 * Accepts TCP clients through a chain of asynchronous accepts. DoListening posts
 * BeginAcceptTcpClient, and ClientConnected completes it and adds the client under Lock while the
 * count is below MaxNbrOfConnections. It then raises TcpConnectionEstablished outside the lock and
 * either posts the next accept or stops listening once the limit is reached. StartListenerThread
 * creates no thread, because each completed accept runs as an async callback.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets
{
    public class TcpConnectionServerAsync
        : TcpConnectionServerBase
    {
        public TcpConnectionServerAsync(IPEndPoint p_oListeningEndpoint, int p_iMaxNbrOfConnections)
            : base(p_oListeningEndpoint, p_iMaxNbrOfConnections)
        {
        }

        protected void ClientConnected(IAsyncResult p_oStatus)
        {
            // DoListening passes the listener as the async state.
            TcpListener listener = (TcpListener)p_oStatus.AsyncState;
            TcpClient tcpClient = null;
            bool clientAdded = false;
            bool maxConnectionsReached = false;
            try
            {
                // Once the listener has been stopped, EndAcceptTcpClient throws; that ends the
                // accept chain.
                tcpClient = listener.EndAcceptTcpClient(p_oStatus);
            }
            catch (SocketException socketException)
            {
                // Tolerated errors stop the listener, using the error text as the message; any
                // other error is rethrown on the callback thread.
                switch ((SocketError)socketException.ErrorCode)
                {
                    case SocketError.Interrupted:
                    case SocketError.TooManyOpenSockets:
                    case SocketError.ConnectionAborted:
                    case SocketError.ConnectionReset:
                    case SocketError.Disconnecting:
                        break;
                    default:
                        throw;
                }
                StopListening(socketException.Message);
            }
            catch (InvalidOperationException)
            {
                // The listener was stopped (ObjectDisposedException is one): this accept chain ends
                // here and must not stop a listener that has been started again since.
                return;
            }
            if ((listener != null) && (tcpClient != null))
            {
                lock (Lock)
                {
                    // Example with a limit of 2: the first client makes the count 1 and another
                    // accept is posted. The second makes it 2, sets maxConnectionsReached and
                    // stops listening until RemoveTcpClient frees a slot.
                    if (TcpClients.Count < MaxNbrOfConnections)
                    {
                        TcpClients.Add(tcpClient);
                        clientAdded = true;
                        if (TcpClients.Count >= MaxNbrOfConnections)
                        {
                            maxConnectionsReached = true;
                        }
                    }
                }

                // The event is raised after the lock has been released, so subscribers do not run
                // while Lock is held.
                if (clientAdded)
                {
                    //first tell the user who has connected.
                    OnTcpConnectionEstablished(new ConnectionChangedEventArgs(tcpClient));
                }
            }

            if (!maxConnectionsReached)
            {
                DoListening();
            }
            else
            {
                StopListening();
            }
        }

        protected override void StartListenerThread()
        {
            DoListening();
        }

        protected override void DoListening()
        {
            // Listening is set before posting the accept, so a later StopListening, which returns
            // early when not listening, still stops the listener.
            Listening = true;
            try
            {
                // Asynchronuous accepting
                TcpListener.BeginAcceptTcpClient(ClientConnected, TcpListener);
            }
            catch (SocketException socketException)
            {
                switch ((SocketError)socketException.ErrorCode)
                {
                    case SocketError.Interrupted:
                    case SocketError.TooManyOpenSockets:
                    case SocketError.ConnectionAborted:
                    case SocketError.ConnectionReset:
                    case SocketError.Disconnecting:
                        break;
                    default:
                        throw;
                }
                StopListening(socketException.Message);
            }
            catch (ObjectDisposedException e)
            {
                // The listener state is cleared and the ObjectDisposedException is still rethrown
                // to the caller.
                StopListening(e.Message);
                throw;
            }
        }
    }
}
