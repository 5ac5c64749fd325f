using System;
using System.IO.Ports;
using System.Threading;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.SerialInterface
{
    /// <summary>
    /// Half-duplex variant. The device echoes every sent byte, and these echoes are skipped before
    /// real reception resumes.
    /// </summary>
    public class ORBCommSerialInterfaceDuplex : ORB_Communication
	{
        private readonly SerialPort _serialPort;

        private EIOP_DataPacket _receivedPacket;

        // flag to suppress the write echo from the device later
        private int _bytesToSend = 0;

        private readonly PacketReceptionHandler _receptionHandler = new PacketReceptionHandler();
        private readonly AutoResetEvent _packetReceivedEvent = new AutoResetEvent(false);
		#region Konstruktor
        public ORBCommSerialInterfaceDuplex(SerialPort serialPort)
		{
            _serialPort = serialPort;
            // One event per byte, so echo counting in dataReceived sees every byte.
            _serialPort.ReceivedBytesThreshold = 1;
            _receptionHandler.reset();
            _serialPort.DataReceived += dataReceived;
        }

		#endregion

		#region ORB_Communication Member
		public int ReadTimeout
		{
			// Returns 0 and ignores sets when no port is held.
			get { return (_serialPort == null) ? 0 : _serialPort.ReadTimeout; }
			set { if (_serialPort != null) _serialPort.ReadTimeout = value; }
		}

		public int WriteTimeout
		{
			get { return (_serialPort == null) ? 0 : _serialPort.WriteTimeout; }
			set { if (_serialPort != null) _serialPort.WriteTimeout = value; }
		}

		/// <summary>
		/// returns "true" if the serial port is open
		/// </summary>
		/// <returns></returns>
		public bool isOpen()
		{
			return _serialPort.IsOpen;
		}

		public void close()
		{
			_serialPort.Close();
		}

        public EIOP_DataPacket receive(int timeout)
        {
            if (_packetReceivedEvent.WaitOne(timeout, false))
                return _receivedPacket;

            if (_receptionHandler.CollisionPlausible)
            {
                throw new ORBCommunicationCollisionException();
            }
            
            throw new ORBCommunicationTimeoutException();
        }

        /// <summary>
		/// Send buffer via serial channel. The buffer length is limited by Int32 (ok thats quite enough)
		/// </summary>
		/// <param name="eiopPacket"></param>
		public void send(EIOP_DataPacket eiopPacket)
		{
			byte [] buffer = eiopPacket.PacketStream;

            //http://www.edaboard.com/ftopic165543.html
            //How to disable receive while transmitting in a half-duplex RS232 with GPIO pins on SBC?
            //If you use a SBC with GPIO-pins (stand alone or plugged on a PC104-module)
            //do this:
            _serialPort.DiscardInBuffer(); //(and perhaps DiscardOutBuffer)
            //Enable RTS to send your data.
            _bytesToSend = buffer.Length;
            _serialPort.RtsEnable = true;
            _serialPort.Write(buffer, 0, buffer.Length);
            //RTS is disabled again in dataReceived once the echo of all sent bytes has been read.
		}

		#endregion

		#region private functions

        private void dataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            if (e.EventType == SerialData.Chars)
            {
                while (_serialPort.BytesToRead > 0)
                {
                    // remove the wrote bytes from the echo
                    if (_bytesToSend > 0)
                    {
                        // Echo bytes are read and dropped. RTS is released only once the last
                        // echoed byte has come back.
                        _serialPort.ReadByte();
                        // every read byte corresponds to one drop send bytes, reset RTS at knock down
                        if (--_bytesToSend == 0)
                            _serialPort.RtsEnable = false;
                    }
                    else
                    {
                        // Normal data packet processing
                        _receptionHandler.receiveByte((byte)_serialPort.ReadByte());

                        if (_receptionHandler.Mode == ReceptionMode.Finished)
                        {
                            _receivedPacket = _receptionHandler.ReceivedDataPacket;
                            // Assigned before Set so the waiting receive returns this packet.
                            _packetReceivedEvent.Set();
                        }
                    }
                }
            }
        }

        public void resetReceptionHandler(bool forceReset)
        {
            _receptionHandler.reset(forceReset);
        }

		#endregion
	}
}
