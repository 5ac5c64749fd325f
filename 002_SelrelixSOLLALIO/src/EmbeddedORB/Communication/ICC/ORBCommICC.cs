/*
 * Sends and receives EIOP packets over an inter-core channel through native functions in icc.dll,
 * using a uint handle opened in the constructor. receive waits on the channel event, reads one
 * fixed-length buffer and feeds it byte by byte to a PacketReceptionHandler until a packet
 * completes. send writes the packet stream and then calls ICCCreateEvent. Both operations throw
 * ORBCommunicationException when the handle is zero.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.ICC
{
    /// <summary>
    /// Implementierung der ICC-Communication
    /// 
    /// Schnittstelle definiert Funktionen zum Sender und Empfänger von EIOP-Datenpaketen
    /// </summary>
    public class ORBCommICC : ORB_Communication
    {
        /// <summary>
        /// Zero means ICCOpen failed; isOpen and every operation test for it.
        /// </summary>
        private readonly uint _handle;

        [System.Runtime.InteropServices.DllImport("icc.dll")]
        private static extern uint ICCOpen(string DeviceName);
        [System.Runtime.InteropServices.DllImport("icc.dll")]
        private static extern void ICCClose(uint hDevice);
        [System.Runtime.InteropServices.DllImport("icc.dll")]
        private static extern bool ICCWrite(uint hDevice, uint dwDataOffset, uint dwDataSize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pDataBuffer);

        [System.Runtime.InteropServices.DllImport("icc.dll")]
        private static extern bool ICCRead(uint hDevice, uint dwDataOffset, uint dwDataSize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] pDataBuffer);

        [System.Runtime.InteropServices.DllImport("icc.dll")]
        private static extern bool ICCCreateEvent(uint hDevice);

        [System.Runtime.InteropServices.DllImport("icc.dll")]
        private static extern bool ICCWaitEvent(uint hDevice, bool bResetEvent, uint dwWaitTime);

        private readonly PacketReceptionHandler _receptionHandler = new PacketReceptionHandler();
        private int _readTimeout;

        #region ctor
        public ORBCommICC(int channel)
        {
            // Channel 3 gives the device name "ICC3:". A zero handle makes the constructor throw,
            // so a constructed instance always starts with a nonzero handle.
            _handle = ICCOpen("ICC" + channel.ToString().Trim() + ":");

            if (!isOpen())
            {
                throw new Exception("Couldn't open Inter Core Communication Channel!");
            }

            _receptionHandler.reset();
        }
        #endregion

        #region ORB_Communication Member

        public int ReadTimeout
        {
            get
            {
                return _readTimeout;
            }
            set
            {
                _readTimeout = value;
            }
        }

        private int _writeTimeout;
        public int WriteTimeout
        {
            get { return _writeTimeout; }
            set { _writeTimeout = value; }
        }

        /// <summary>
        ///  gibt an, ob das Handle auf den ICC-Kanal gültig ist
        /// </summary>
        public bool isOpen()
        {
            return (_handle != 0);
        }

        /// <summary>
        /// Schließt den ICC-Kanal
        /// </summary>
        public void close()
        {
            if (isOpen())
            {
                ICCClose(_handle);
            }
        }


        public EIOP_DataPacket receive(int timeout)
        {
            var receivedBuffer = new byte[EIOP_DataPacket.EIOP_PACKET_LENGTH];

            if (isOpen())
            {
                // Waits up to timeout ms with bResetEvent false. After the read, the call is
                // repeated with bResetEvent true and a zero wait, so that happens only once the
                // data has been read.
                if (ICCWaitEvent(_handle, false, (UInt32)(timeout)))
                {

                    // Reset before every read, so each buffer is parsed from scratch and no
                    // partial packet carries over between calls.
                    _receptionHandler.reset();
                    var readOk = ICCRead(_handle, 0, EIOP_DataPacket.EIOP_PACKET_LENGTH, receivedBuffer);
                    ICCWaitEvent(_handle, true, 0);

                    if (readOk)
                    {
                        // Bytes after the one that completes the packet are ignored. If the whole
                        // EIOP_PACKET_LENGTH buffer passes without completion, control falls
                        // through to the timeout exception.
                        for (var i = 0; i < EIOP_DataPacket.EIOP_PACKET_LENGTH; i++)
                        {
                            _receptionHandler.receiveByte(receivedBuffer[i]);

                            if (_receptionHandler.Mode == ReceptionMode.Finished)
                            {
                                return _receptionHandler.ReceivedDataPacket;
                            }
                        }
                    }
                }
                // Reached on a failed wait, a failed read or an incomplete packet; all three are
                // reported as a timeout.
                throw new ORBCommunicationTimeoutException();
            }
            else
                throw new ORBCommunicationException("No communication available.");
        }
        #endregion

        #region ORB_CommunicationSynchronised Member


        public void send(EIOP_DataPacket eiopPacket)
        {
            var buffer = eiopPacket.PacketStream;

            if (isOpen())
            {
                // Calls ICCWaitEvent with bResetEvent true and a zero wait before writing the
                // whole stream at offset 0, then calls ICCCreateEvent after the write.
                ICCWaitEvent(_handle, true, 0);

                ICCWrite(_handle, 0, (UInt32)buffer.Length, buffer);
                ICCCreateEvent(_handle);
            }
            else
            {
                throw new ORBCommunicationException("No communication available.");
            }
        }

        public void resetReceptionHandler(bool forceReset)
        {
            _receptionHandler.reset(forceReset);
        }
        #endregion
    }
}
