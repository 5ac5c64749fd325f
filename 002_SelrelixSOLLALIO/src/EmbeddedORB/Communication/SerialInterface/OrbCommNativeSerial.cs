/*
 * Wraps a NativeSerialPort as an ORB_Communication. It reads one byte at a time with blocking
 * reads into a PacketReceptionHandler and writes packet streams directly. Timeouts and open state
 * are delegated to the port.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.SerialInterface
{
	// erbt zur Zeit auch von ORB_Communication
	public class ORBCommNativeSerial : ORB_Communication
	{
        private readonly NativeSerialPort _serialPort;
        private readonly PacketReceptionHandler _receptionHandler = new PacketReceptionHandler();

		#region ctor
		public ORBCommNativeSerial(NativeSerialPort nativeSerialPort)
		{
		    _serialPort = nativeSerialPort;
            _receptionHandler.reset();
		}
		#endregion

		#region ORB_Communication Members
		public int ReadTimeout
		{
			get { return _serialPort.ReadTimeout; }
			set { _serialPort.ReadTimeout = value; }
		}

		public int WriteTimeout
		{
			get { return _serialPort.WriteTimeout; }
			set { _serialPort.WriteTimeout = value; }
		}

		public bool isOpen()
		{
			return _serialPort.isOpen;
		}

		public void close()
		{
			_serialPort.close();
		}

        public EIOP_DataPacket receive(int timeout)
		{
		    // Deadline in Environment.TickCount milliseconds. A read that gets no byte throws the
		    // port's own "Byte read timeout" exception out of this loop before the deadline is
		    // checked again.
		    var endTime = Environment.TickCount + timeout;

            while (Environment.TickCount < endTime)
		    {
                byte row = _serialPort.readByte();
                _receptionHandler.receiveByte(row);

                if (_receptionHandler.Mode == ReceptionMode.Finished)
                {
                    return _receptionHandler.ReceivedDataPacket;
                }
            }

            // Reached only when bytes keep arriving past the deadline without completing a packet.
            if (_receptionHandler.CollisionPlausible)
            {
                throw new ORBCommunicationCollisionException();
            }
            else
            {
                throw new ORBCommunicationTimeoutException();
            }
		}

		public void send(EIOP_DataPacket eiopPacket)
		{
            _serialPort.write(eiopPacket.PacketStream);
		}

        public void resetReceptionHandler(bool forceReset)
        {
            _receptionHandler.reset(forceReset);
        }
		#endregion
	}
}
