using System;
using System.Collections.Generic;

using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.USB
{
    /// <summary>
    /// The communication object for connecting the ORB with an
    /// with an 'D2XX_Driver' connection
    /// </summary>
    public class ORBCommNativeUSB : ORB_Communication, ORB_CommunicationSync, ORB_CommunicationLatency
    {
        #region Private & Protected fields

        /// <summary>
        /// Default 0 means no sync bytes are sent until Synchronization is set.
        /// </summary>
        protected int a_iSyncCount;

        /// <summary>
        /// Default 0 means send never waits before writing.
        /// </summary>
        private int _latencyTime;

        protected D2XX_Driver a_oUsbPort;
        protected PacketReceptionHandler a_oReceptionHandler = new PacketReceptionHandler();

        private const Byte SYNC_CHARACTER = 0xFF;

        /// <summary>
        /// Set at construction so that the first send measures its latency gap from when the object
        /// was created.
        /// </summary>
        private long _lastCommunicationEnd = DateTime.Now.Ticks;

        #endregion

        #region Constructors

        /// <summary>
        /// Instantiates a new USB communication object
        /// </summary>
        /// <param name="p_oUsbPort">the port</param>
        public ORBCommNativeUSB(D2XX_Driver p_oUsbPort)

        {
            a_oUsbPort = p_oUsbPort;
            a_oReceptionHandler.reset();
        }

        #endregion

        #region Comm

        public int ReadTimeout { get { return (int)a_oUsbPort.ReadTimeout; } set { a_oUsbPort.ReadTimeout = (uint)value; } }
        public int WriteTimeout { get { return (int)a_oUsbPort.WriteTimeout; } set { a_oUsbPort.WriteTimeout = (uint)value; } }

        /// <summary>
        /// Gets or sets the latency time in ms.
        /// </summary>
        public int LatencyTime
        {
            get { return _latencyTime; }
            set { _latencyTime = value; }
        }

        /// <summary>
        /// Tests if the USB port is currently open.
        /// </summary>
        /// <returns>True if the USB port is currently open.</returns>
        public Boolean isOpen()
        {
            return a_oUsbPort.isOpen;
        }

        /// <summary>
        /// Attempts to close the USB port.
        /// </summary>
        public void close()
        {
            a_oUsbPort.close();
        }

        #endregion

        #region ORBCommunication interface

        public EIOP_DataPacket receive(int timeout)
        {
            // Deadline in TickCount milliseconds. Pending bytes are only read while it has not
            // passed, so a steady byte stream cannot hold the caller past the timeout.
            int lTimeLimit = System.Environment.TickCount + timeout;
 
            while (System.Environment.TickCount < lTimeLimit)
            {
                while (a_oUsbPort.BytesToRead > 0 && System.Environment.TickCount < lTimeLimit)
                {
                    a_oReceptionHandler.receiveByte(a_oUsbPort.readByte());

                    if (a_oReceptionHandler.Mode == ReceptionMode.Finished)
                    {
                        // Only the end of a received packet is recorded here; send uses it to
                        // space the next request.
                        _lastCommunicationEnd = DateTime.Now.Ticks;
                        return a_oReceptionHandler.ReceivedDataPacket;
                    }
                }

                // Blocks until more data arrives or the remaining time runs out, instead of
                // spinning on BytesToRead.
                a_oUsbPort.waitReceptionEvent(lTimeLimit - System.Environment.TickCount);
            }

            // The reception handler is not reset here, so a partial packet stays in it until
            // resetReceptionHandler is called.
            if (a_oReceptionHandler.CollisionPlausible)
            {
                throw new ORBCommunicationCollisionException();
            }
 

            throw new ORBCommunicationTimeoutException();
        }

        public void send(EIOP_DataPacket eiopPacket)
        {
            Byte[] lbteData = eiopPacket.PacketStream;

            // A latency of 0 skips the wait. For example, with LatencyTime 20 and the last packet
            // received 5 ms ago, this sleeps 15 ms.
            if (_latencyTime != 0)
            {

                int timeSinceLastCommunication = (int)(((DateTime.Now.Ticks - _lastCommunicationEnd) / System.TimeSpan.TicksPerMillisecond));
                if (timeSinceLastCommunication < _latencyTime)
                {

                    System.Threading.Thread.Sleep(_latencyTime - timeSinceLastCommunication);
                }
            }


            // The sync bytes go in front of the packet in a single write. For example, a sync
            // count of 3 and a 10-byte packet give 13 bytes, the first three being SYNC_CHARACTER.
            if (a_iSyncCount > 0)
            {
                Byte[] lbteTemp = new Byte[a_iSyncCount + lbteData.Length];
                for (int i = 0; i < a_iSyncCount; ++i)
                {
                    lbteTemp[i] = SYNC_CHARACTER;
                }

                lbteData.CopyTo(lbteTemp, a_iSyncCount);

                lbteData = lbteTemp;
            }

            a_oUsbPort.write(lbteData);
        }

        #endregion

        #region ORBCommunicationSync interface

        /// <summary>
        /// Returns or sets the count of Synchronisation Characters
        /// been send each time a new connection is established.
        /// </summary>
        /// <remarks>
        /// Attention! Value cannot be less than zero.
        /// </remarks>
        public int Synchronization
        {
            get
            {
                return a_iSyncCount;
            }
            set
            {
                // A negative value is ignored, and the previous count stays in effect.
                if (value >= 0)
                {
                    a_iSyncCount = value;
                }
            }
        }

        #endregion

        public void resetReceptionHandler(bool forceReset)
        {
            a_oReceptionHandler.reset(forceReset);
        }


    }
}
