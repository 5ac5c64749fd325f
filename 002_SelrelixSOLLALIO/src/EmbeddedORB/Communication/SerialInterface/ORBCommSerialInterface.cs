/*
 * Adapts a System.IO.Ports.SerialPort to the ORB_Communication, sync and latency interfaces.
 * Incoming bytes arrive on the port's DataReceived event thread and go into a
 * PacketReceptionHandler. A finished packet is stored and signalled through an AutoResetEvent that
 * receive waits on. send waits until LatencyTime has passed since the last received packet,
 * prepends Synchronization sync bytes and writes. The constructor only subscribes to the event, so
 * the port is opened by the caller or by send's retry.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.SerialInterface
{
    public class ORBCommSerialInterface : ORB_Communication, ORB_CommunicationSync, ORB_CommunicationLatency
	{
		#region constants
		private const byte SYNC_CHARACTER = 0xFF;
		#endregion

		#region privates
		/// <summary>
		/// Number of SYNC_CHARACTER bytes prepended to every sent packet. The Synchronization
		/// setter ignores negative values.
		/// </summary>
		private int _syncCount = 0;
		private int _latencyTime = 0;
        private EIOP_DataPacket _receivedPacket;

        private readonly SerialPort _serialPort;
        // timing things
        private long _lastCommunicationEnd = DateTime.Now.Ticks;

        private readonly PacketReceptionHandler _receptionHandler = new PacketReceptionHandler();
        /// <summary>
        /// Set by dataReceived on the event thread when a packet completes and consumed by receive.
        /// Auto-reset means each signal releases one wait.
        /// </summary>
        private readonly AutoResetEvent _packetReceivedEvent = new AutoResetEvent(false);
		#endregion

		#region Konstruktor
        public ORBCommSerialInterface(SerialPort serialPort)
		{
            _serialPort = serialPort;
            // A threshold of 1 raises DataReceived as soon as any byte is available.
            _serialPort.ReceivedBytesThreshold = 1;
            _receptionHandler.reset();
            _serialPort.DataReceived += dataReceived;
        }

		#endregion

		#region ORB_Communication Member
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

        /// <summary>
        /// minimum time (in ms) between the end of the last received packet and the next send
        /// </summary>
		public int LatencyTime
		{
			get { return _latencyTime; }
			set { _latencyTime = value; }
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
            System.Diagnostics.Trace.WriteLine(GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                "()\tStackTrace:" + Environment.NewLine + Environment.StackTrace.ToString(), "Trace");
			_serialPort.Close();
		}

        public EIOP_DataPacket receive(int timeout)
        {
            // If a packet finished before receive was called, the event is still set and the
            // stored packet is returned at once. A second call without a new packet waits again.
            if (_packetReceivedEvent.WaitOne(timeout, false))
                return _receivedPacket;
            
            // Whether the handler reports a plausible collision decides between the collision
            // exception and the timeout exception.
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
		    var buffer = eiopPacket.PacketStream;

		    if(_latencyTime != 0)
			{
				// Example: with LatencyTime 20 and the last packet finished 5 ms ago, diffTime is
				// 5 and the sleep is 15 ms; at 25 ms ago there is no sleep. Until a packet
				// arrives, the gap is measured from construction.
				int diffTime = (int)((DateTime.Now.Ticks - _lastCommunicationEnd) / TimeSpan.TicksPerMillisecond);
				if(diffTime < _latencyTime)
				{
					Thread.Sleep(_latencyTime - diffTime);
				}
			}
			
			if(_syncCount > 0)
			{
				// With Synchronization 3 and a 10-byte stream, the sent buffer is 13 bytes and its
				// first three bytes are 0xFF.
				var temp = new byte[_syncCount + buffer.Length];
				for(int i = 0; i <_syncCount; i++) temp[i] = SYNC_CHARACTER;
				buffer.CopyTo(temp, _syncCount);
				buffer = temp;
			}

            try
            {
                _serialPort.Write(buffer, 0, buffer.Length);
            }

            // if the first write failes due to closed port, try to open port and send it again (bug fix)
            catch (InvalidOperationException)
            {
                // Only a closed port is reopened and written once more. An
                // InvalidOperationException on an open port, or one thrown by the retry, reaches
                // the caller.
                if (!_serialPort.IsOpen)
                {
                    _serialPort.Open();
                    _serialPort.Write(buffer, 0, buffer.Length);
                }
                else
                    throw;
            }
		}
		
		#endregion
		#region ORB_CommunicationSync Member
		public int Synchronization
		{
			get 
			{ 
				return _syncCount; 
			}
			set 
			{ 
				if(value >= 0)
				{
					_syncCount = value;
				}
			}
		}
		#endregion

		#region private functions

        private void dataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (e.EventType == SerialData.Chars)
            {
                // Any exception while reading is discarded, so DataReceived never throws. A
                // pending receive then ends with a timeout or collision exception.
                try
                {
                    // Drains every byte currently buffered before checking the handler state.
                    while (_serialPort.BytesToRead > 0)
                    {
                        byte readValue = (byte)_serialPort.ReadByte();
                        _receptionHandler.receiveByte(readValue);
                    }

                    if (_receptionHandler.Mode == ReceptionMode.Finished)
                    {
                        // Marks the end of the last received packet, which send's latency wait
                        // measures from.
                        _lastCommunicationEnd = DateTime.Now.Ticks;
                        _receivedPacket = _receptionHandler.ReceivedDataPacket;
                        _packetReceivedEvent.Set();
                    }
                }
                catch { }
            }
        }

        public void resetReceptionHandler(bool forceReset)
        {
            _receptionHandler.reset(forceReset);
        }
		#endregion
	}
}
