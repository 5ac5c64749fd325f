/*
 * Accepts TCP clients on a dedicated thread that blocks in AcceptTcpClient. StartListenerThread
 * starts at most one such thread at a time. DoListening adds each client under Lock while the
 * count is below the limit and raises TcpConnectionEstablished inside the lock. The loop ends on
 * an interrupt, a stopped listener or a full list; it then stops listening and clears the thread
 * field so a later start can create a new thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets
{
    public class TcpConnectionServerSync
        : TcpConnectionServerBase
    {
        public TcpConnectionServerSync(IPEndPoint listeningEndpoint, int maxNbrOfConnections)
            : base(listeningEndpoint, maxNbrOfConnections)
        {
        }

        protected override void StartListenerThread()
        {
            // A thread that is still running is kept, so a restart from RemoveTcpClient does not
            // start a second accept loop.
            if (_listenerThread != null)
            {
                return;
            }
            _listenerThread = new Thread(DoListening);
            _listenerThread.Name = "TCP Connection Server Thread";
            _listenerThread.Start();
        }

        protected override void DoListening()
        {
            try
            {
                while (true)
                {
                    TcpClient tcpClient = null;
                    try
                    {
                        // Blocks until a client connects or the listener is stopped.
                        tcpClient = TcpListener.AcceptTcpClient();
                    }
                    catch (SocketException socketException)
                    {
                        bool interuptByUser = false;
                        // Interrupted, which a stopped listener can produce, ends the loop; the
                        // other tolerated errors only skip this round and accept again.
                        switch ((SocketError)socketException.ErrorCode)
                        {
                            case SocketError.Interrupted:
                                interuptByUser = true;
                                break;
                            case SocketError.TooManyOpenSockets:
                            case SocketError.ConnectionAborted:
                            case SocketError.ConnectionReset:
                            case SocketError.Disconnecting:
                                break;
                            default:
                                throw;
                        }
                        if (interuptByUser)
                        {
                            break;
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        break; //stop the listening.
                    }

                    if (tcpClient != null)
                    {
                        lock (Lock)
                        {
                            // Example with a limit of 2: the first client makes the count 1 and
                            // the loop accepts again; the second makes it 2 and the loop ends. A
                            // client accepted while the list is already full is not added, and the
                            // loop also ends.
                            if (TcpClients.Count < _maxNbrOfConnections)
                            {
                                //first add the client.
                                TcpClients.Add(tcpClient);

                                //now tell the user who has connected.
                                OnTcpConnectionEstablished(new ConnectionChangedEventArgs(tcpClient));

                                //if after adding the new connection the maximum allowed connectiosn are reached, stop listening.
                                if (TcpClients.Count >= _maxNbrOfConnections)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                // Clears Listening and raises the work-mode change, so that RemoveTcpClient can
                // restart listening later.
                StopListening();
            }
            finally
            {
                // Cleared even when DoListening throws, so a thread that has ended does not block
                // StartListenerThread.
                _listenerThread = null;
            }
        }

        #region Local Data
        private Thread _listenerThread;
        #endregion
    }
}
