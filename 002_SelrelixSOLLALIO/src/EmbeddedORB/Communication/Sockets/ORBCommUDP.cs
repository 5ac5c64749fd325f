/*
 * Receives EIOP packets over a UdpClient and treats each datagram as a packet on its own. The
 * constructor starts an asynchronous receive. ReadCallback parses the datagram with a freshly
 * reset PacketReceptionHandler, stores any completed packet, signals an AutoResetEvent and arms
 * the next receive. receive waits on that event, and sends go out through the underlying socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets
{
    public class ORBCommUDP : ORB_Communication
    {
        public EndPoint RemoteEndPoint
        {
            get { return _remoteEndpoint; }
        }

        public ORBCommUDP(UdpClient udpClient)
        {
            _udpClient = udpClient;
            BeginReceive();
        }
        public int ReadTimeout
        {
            get
            {
                return _udpClient.Client.ReceiveTimeout;
            }
            set
            {
                _udpClient.Client.ReceiveTimeout = value;
            }
        }

        public int WriteTimeout
        {
            get
            {
                return _udpClient.Client.SendTimeout;
            }
            set
            {
                _udpClient.Client.SendTimeout = value;
            }
        }

        /// <summary>
        /// query of connection state.
        /// </summary>
        /// <returns></returns>
        public bool isOpen()
        {
            try
            {
                // For a UDP socket, Connected is true only once Connect has set a default remote
                // host, and BeginReceive reads only while this returns true. If the accessor
                // throws after close, the result is false.
                return _udpClient.Client.Connected;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Close the communication connection to the ORB server (PC_ORB_CommSocket legacy).
        /// </summary>
        public void close()
        {
            _udpClient.Close();
        }

        public void send(EIOP_DataPacket eiopPacket)
        {
            // Socket.Send without an endpoint needs the default remote host that Connect sets.
            _udpClient.Client.Send(eiopPacket.PacketStream);
        }

        public EIOP_DataPacket receive(int timeout)
        {
            // Each datagram overwrites _receivedPacket, so if two packets arrive before a call,
            // this call wakes once and returns only the second.
            if (_packetReceivedEvent.WaitOne(timeout, false) == true)
            {
                return _receivedPacket;
            }
            AbstractORBCommunicationException exception = new ORBCommunicationTimeoutException();
            throw exception;
        }

        protected void BeginReceive()
        {
            // After close, isOpen turns false and the loop between ReadCallback and BeginReceive
            // ends.
            if (isOpen())
            {
                try
                {
                    _udpClient.BeginReceive(new AsyncCallback(ReadCallback), null);
                }
                catch (Exception)
                {
                    // ignore this because it can only be the closing of the socket
                }
            }
        }

        protected void ReadCallback(IAsyncResult p_oAsyncResult)
        {
            int iByteCounter = 0;
            try
            {
                // EndReceive fills _remoteEndpoint with the sender's address, which RemoteEndPoint
                // exposes.
                byte[] receveivedDataArray = _udpClient.EndReceive(p_oAsyncResult, ref _remoteEndpoint);
                _receptionHandler.reset();
                // Bytes after the first completed packet in a datagram are dropped. A datagram
                // that ends before a packet completes yields nothing, because the next datagram
                // starts from a reset handler.
                while (iByteCounter < receveivedDataArray.Length
                    && _receptionHandler.Mode != ReceptionMode.Finished)
                {
                    _receptionHandler.receiveByte(receveivedDataArray[iByteCounter]);
                    if (_receptionHandler.Mode == ReceptionMode.Finished)
                    {
                        _receivedPacket = _receptionHandler.ReceivedDataPacket;
                        _packetReceivedEvent.Set();
                    }
                    ++iByteCounter;
                }
            }
            catch (Exception)
            {
                // ignore any exception here but RE-START receiving
            }
            // The next receive is armed after success and after any exception alike.
            BeginReceive();
        }

        public void resetReceptionHandler(bool forceReset)
        {
            _receptionHandler.reset(forceReset);
        }

        private UdpClient _udpClient;
        private PacketReceptionHandler _receptionHandler = new PacketReceptionHandler();
        private IPEndPoint _remoteEndpoint = new IPEndPoint(IPAddress.Any, 0);
        private EIOP_DataPacket _receivedPacket;
        private readonly AutoResetEvent _packetReceivedEvent = new AutoResetEvent(false);
    }
}
