// STAND-IN part: the device's end of a UDP link. ORBCommUDP needs a connected client, so the device
// keeps this small server end: it answers the sender of the last request.
using System;
using System.Net;
using System.Net.Sockets;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace DeviceStandIn
{
    public class UdpServerLink : ORB_Communication
    {
        private readonly UdpClient _udpClient;
        private readonly PacketReceptionHandler _receptionHandler = new PacketReceptionHandler();
        private IPEndPoint _sender;

        public UdpServerLink(IPEndPoint endPoint)
        {
            _udpClient = new UdpClient(endPoint);
        }

        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        public bool isOpen() => _udpClient.Client != null;

        public void close() => _udpClient.Close();

        public EIOP_DataPacket receive(int timeout)
        {
            _udpClient.Client.ReceiveTimeout = timeout;
            var sender = new IPEndPoint(IPAddress.Any, 0);
            byte[] datagram;
            try { datagram = _udpClient.Receive(ref sender); }
            catch (SocketException ex) { throw new ORBCommunicationTimeoutException(ex.Message); }
            _sender = sender;
            _receptionHandler.reset();
            foreach (byte b in datagram)
            {
                _receptionHandler.receiveByte(b);
                if (_receptionHandler.Mode == ReceptionMode.Finished) return _receptionHandler.ReceivedDataPacket;
            }
            throw new ORBCommunicationException("Incomplete EIOP packet");
        }

        public void send(EIOP_DataPacket eiopPacket) => _udpClient.Send(eiopPacket.PacketStream, eiopPacket.PacketStream.Length, _sender);

        public void resetReceptionHandler(bool forceReset) => _receptionHandler.reset(forceReset);
    }
}
