/*
 * Wraps one connected TCP socket as an ORB channel that reads one byte at a time and assembles
 * EIOP packets with a PacketReceptionHandler. The constructor starts the receive loop at once:
 * BeginReceive arms a one-byte read, and ReadCallback feeds that byte to the handler and arms the
 * next read. Each completed packet is stored in _receivedPacket, announced through
 * EiopPacketReceived and signalled on an AutoResetEvent, so callers can either subscribe to the
 * event or block in receive. A failed read or a zero-byte read resets the handler, marks the
 * connection lost and raises ConnectionNotAvailable.
 */
using System;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets
{
    public class ORBCommSocket : ORB_Communication
    {
        public event EventHandler EiopPacketReceived;
        public event EventHandler ConnectionNotAvailable;

        /// <summary>
        /// The handler is reset before the first read. Reading starts inside the constructor, so a
        /// packet can complete before anyone subscribes to EiopPacketReceived; it is then visible
        /// only through ReceivedEiopPacket.
        /// </summary>
        public ORBCommSocket(Socket socket)
        {
            _socket = socket;
            _receptionHandler.reset();
            BeginReceive();
        }

        private void BeginReceive()
        {
            bool connectionLost = false;
            try
            {
                // Only one single-byte read is pending at a time, because the next one is started
                // only from ReadCallback, so _receivedByte is never overwritten while a read is
                // using it.
                _socket.BeginReceive(_receivedByte, 0, 1, SocketFlags.None, ReadCallback, this);
            }
            catch (SocketException socketException)
            {
                connectionLost = true;
                Trace.WriteLine(GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "\tSocketError == " +
                                Enum.GetName(typeof(SocketError), socketException.ErrorCode) + "\t" + 
                                socketException);
                // These four errors count as a lost connection and are swallowed; any other socket
                // error goes on to the caller, which is either the constructor or ReadCallback.
                SocketError socketError = (SocketError)socketException.ErrorCode;
                if (socketError != SocketError.TooManyOpenSockets &&
                    socketError != SocketError.ConnectionAborted &&
                    socketError != SocketError.ConnectionReset &&
                    socketError != SocketError.Disconnecting)
                {
                    throw;
                }
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                connectionLost = true;
                Trace.WriteLine(GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "\t" + 
                    objectDisposedException);
            }
            finally
            {
                // The event is raised only when the socket also reports Connected as false.
                if (connectionLost && (_socket.Connected == false))
                {
                    RiseConnectionNotAvailable();
                }
            }
        }

        private void ReadCallback(IAsyncResult asyncResult)
        {
            bool restartAsyncRequest = false;
            try
            {
                // EndReceive returns 0 when the peer has closed its side; restartAsyncRequest then
                // stays false and the lost-connection branch below runs.
                if (_socket.EndReceive(asyncResult) > 0)
                {
                    _receptionHandler.receiveByte(_receivedByte[0]);
                    if (_receptionHandler.Mode == ReceptionMode.Finished)
                    {
                        // _receivedPacket is replaced by each completed packet and is never
                        // cleared, so readers always see the most recent one.
                        _receivedPacket = _receptionHandler.ReceivedDataPacket;
                        // Notify the receipt of a packet
                        RiseEiopPacketReceivedEvent();
                        // Signal that the event handler is finished
                        // and that you are waiting for the next event.
                        _packetReceivedEvent.Set();
                    }
                    restartAsyncRequest = true;
                }
            }
            catch (EIOP_DataPacketException eiopDataPacketException)
            {
                // The RMiPacket is incorrect, we drop it
                restartAsyncRequest = true;
            }
            catch (SocketException socketException)
            {
                Trace.WriteLine(GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "\tSocketError == " +
                                Enum.GetName(typeof(SocketError), socketException.ErrorCode) + "\t" + 
                                socketException);
                // Every socket error ends reception on this connection; a throw here, on the
                // callback thread, would end the process.
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                Trace.WriteLine(GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "\t" + 
                    objectDisposedException);
            }
            // Reception keeps going while the connection works; otherwise the handler is reset and
            // any waiter in receive is woken, and that waiter then gets a timeout exception.
            if (restartAsyncRequest)
            {
                //Restart reception
                BeginReceive();
            }
            else
            {
                _receptionHandler.reset();
                _connectionLost = true;
                _packetReceivedEvent.Set();
                RiseConnectionNotAvailable();
            }
        }

        private void RiseEiopPacketReceivedEvent()
        {
            if (EiopPacketReceived != null)
            {
                EiopPacketReceived(this, EventArgs.Empty);
            }
        }

        private void RiseConnectionNotAvailable()
        {
            if (ConnectionNotAvailable != null)
            {
                ConnectionNotAvailable(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Null until the first packet completes; after that it holds the last completed packet,
        /// even once that packet has been read.
        /// </summary>
        public EIOP_DataPacket ReceivedEiopPacket
        {
            get { return _receivedPacket; }
        }

        /// <summary>
        /// Socket.ReceiveTimeout applies only to synchronous receives, so it does not bound the
        /// asynchronous reads here; receive takes its own timeout.
        /// </summary>
        public int ReadTimeout
        {
            get
            {
                return _socket.ReceiveTimeout;
            }
            set
            {
                _socket.ReceiveTimeout = value;
            }
        }

        public int WriteTimeout
        {
            get
            {
                return _socket.SendTimeout;
            }
            set
            {
                _socket.SendTimeout = value;
            }
        }

        /// <summary>
        /// query of connection state.
        /// </summary>
        /// <returns></returns>
        public bool isOpen()
        {
            // Socket.Connected reflects the last send or receive, so it can stay true after the
            // peer has gone until an I/O call fails.
            return _socket.Connected;
        }

        /// <summary>
        /// Close the communication connection to the ORB server (PC_ORB_CommSocket legacy).
        /// </summary>
        public void close()
        {
            // ReadCallback can also raise ConnectionNotAvailable, so handlers may see it more than
            // once for the same socket.
            _socket.Close();
            RiseConnectionNotAvailable();
        }

        public EIOP_DataPacket receive(int timeout)
        {
            // Each set of the AutoResetEvent releases one wait. Once _connectionLost is set, every
            // call throws, whether the wait succeeds or times out. Example: if a packet completed
            // before the call, the event is still set and WaitOne returns that packet at once.
            if (_packetReceivedEvent.WaitOne(timeout, false) == true && !_connectionLost)
            {
                return _receivedPacket;
            }
            AbstractORBCommunicationException exception = new ORBCommunicationTimeoutException();
            throw exception;
        }

        public void send(EIOP_DataPacket eiopPacket)
        {
            try
            {
                _socket.Send(eiopPacket.PacketStream);
            }
            catch (SocketException socketException)
            {
                throw;
            }
            catch (SystemException systemException)
            {
                throw;
            }
        }

        public void resetReceptionHandler(bool forceReset)
        {
            _receptionHandler.reset(forceReset);
        }

        private readonly Socket _socket;
        private readonly PacketReceptionHandler _receptionHandler = new PacketReceptionHandler();
        private readonly byte[] _receivedByte = new byte[1];
        private EIOP_DataPacket _receivedPacket;
        private readonly AutoResetEvent _packetReceivedEvent = new AutoResetEvent(false);
        /// <summary>
        /// Volatile because it is written on the socket callback thread and read by the thread
        /// blocked in receive.
        /// </summary>
        private volatile bool _connectionLost;
    }
}
