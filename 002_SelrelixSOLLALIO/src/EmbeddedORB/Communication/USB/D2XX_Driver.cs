/*
 * Wraps the FTD2XX native USB serial library through P/Invoke: a static method enumerates attached
 * devices into D2XX_DeviceInformation records, and each instance holds one device handle. Port
 * settings live in fields; every property setter stores its value and pushes it to the device at
 * once, and open pushes all of them again once the handle exists, so settings may be made before
 * or after open. Reads and writes block up to the configured timeouts and throw IOException on a
 * short transfer or failed call. A Win32 event registered for received characters lets callers
 * wait for data instead of polling.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.USB
{
    /// <summary>
    /// One row of the device enumeration; DeviceNumber is the enumeration index that open passes to
    /// FT_Open, and SerialNumber and Description are already cut at their first null byte.
    /// </summary>
    public class D2XX_DeviceInformation
    {
        public uint DeviceNumber;
        public uint DeviceId;
        public uint DeviceType;
        public uint LocationId;
        public string SerialNumber;
        public string Description;
    }

    /// <summary>
    /// Status codes from the native setters, queries, purge and close are not checked; only the
    /// results of FT_Open, FT_Read and FT_Write are turned into exceptions.
    /// </summary>
    public class D2XX_Driver
    {

        #region DLL Import
        /// <summary>
        /// This overload passes the first argument by reference so the library can write a value
        /// back into it; the overload below passes it by value.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ListDevices(ref uint pvArg1, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] pvArg2,
                                                                            uint dwFlags);

        //An alternative definition for FT_ListDevices 
        // returning a vector of serial numbers
        [System.Runtime.InteropServices.DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ListDevices(uint pvArg1, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] pvArg2,
                                                                            uint dwFlags);


        /// <summary>
        /// Builds the driver's internal device table and writes its size; FT_GetDeviceInfoDetail
        /// reads entries from that table by index, so this call must come first.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_CreateDeviceInfoList(ref uint lpdwNumDevs);

        /// <summary>
        /// Serial number and description are written into caller-supplied byte buffers as
        /// null-terminated ASCII; the flags and handle outputs are not used by
        /// listAvailableDevices.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetDeviceInfoDetail(uint dwIndex,
                                                    ref uint lpdwFlags,
                                                    ref uint lpdwType,
                                                    ref uint lpdwID,
                                                    ref uint lpdwLocId,
                                                    [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] pcSerialNumber,
                                                    [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] pcDescription,
                                                    ref nuint ftHandle);                          // ignored parameter          

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Open(uint uiPort, ref nuint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_OpenEx([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] pvArg1, uint dwFlags, ref nuint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Close(nuint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Read(nuint ftHandle,[MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] lpBuffer,
                                                    uint dwBytesToRead, ref uint lpdwBytesReturned);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Write(nuint ftHandle,[MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] lpBuffer,
                                                    uint dwBytesToRead, ref uint lpdwBytesWritten);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBaudRate(nuint ftHandle, uint dwBaudRate);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDataCharacteristics(nuint ftHandle, byte uWordLength, byte uStopBits, byte uParity);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetFlowControl(nuint ftHandle, ushort usFlowControl, byte uXon, byte uXoff);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDtr(nuint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ClrDtr(nuint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetRts(nuint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ClrRts(nuint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetModemStatus(nuint ftHandle, ref uint lpdwModemStatus);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetChars(nuint ftHandle,
                                                        byte uEventCh, byte uEventChEn, byte uErrorCh, byte uErrorChEn);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Purge(nuint ftHandle, uint dwMask);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetTimeouts(nuint ftHandle, uint dwReadTimeout, uint dwWriteTimeout);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetQueueStatus(nuint ftHandle, ref uint lpdwAmountInRxQueue);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBreakOn(nuint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBreakOff(nuint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetStatus(nuint ftHandle, ref uint lpdwAmountInRxQueue,
                                                                        ref uint lpdwAmountInTxQueue, ref uint lpdwEventStatus);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetEventNotification(nuint ftHandle, uint dwEventMask, IntPtr pvArg);

        /// <summary>
        /// Lets the driver signal a Win32 event object when data arrives; see open.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

        /// <summary>
        /// Returns 0 (WAIT_OBJECT_0) when the event was signalled and a non-zero code, such as the
        /// timeout code, otherwise.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, ExactSpelling = true)]
        private static extern Int32 WaitForSingleObject(IntPtr handle, Int32 milliseconds);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ResetDevice(nuint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDivisor(nuint ftHandle, char usDivisor);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetLatencyTimer(nuint ftHandle, ref byte pucTimer);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetLatencyTimer(nuint ftHandle, byte ucTimer);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetBitMode(nuint ftHandle, ref byte pucMode);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBitMode(nuint ftHandle, byte ucMask, byte ucEnable);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetUSBParameters(nuint ftHandle, uint dwInTransferSize, uint dwOutTransferSize);

        #endregion

        #region STATIC METHODS

        /// <summary>
        /// Returns an empty list when the device table cannot be built, so callers cannot tell a
        /// driver failure from having no devices attached.
        /// </summary>
        public static List<D2XX_DeviceInformation> listAvailableDevices()
        {
            List<D2XX_DeviceInformation> deviceList = new List<D2XX_DeviceInformation>();
            
            uint nDevices = 0;                       
            uint lpdwFlags = 0;
            nuint ftHandle = (nuint)0;
            // Buffers of 16 and 64 bytes are reused for every device; each pass decodes them anew.
            byte[] pcSerialNumber = new byte[16];
            byte[] pcDescription = new byte[64];
            

            if ((FT_CreateDeviceInfoList(ref nDevices) == FT_STATUS.FT_OK))
            {
                for (uint i = 0; i < nDevices; i++)
                {
                    D2XX_DeviceInformation deviceInformation = new D2XX_DeviceInformation();
                    // The loop index is stored as DeviceNumber because open later selects the
                    // device by this index, so a list is meaningful only while the set of attached
                    // devices stays the same.
                    deviceInformation.DeviceNumber = i;                   

                    FT_GetDeviceInfoDetail(i, ref lpdwFlags, ref deviceInformation.DeviceType, 
                                                                ref deviceInformation.DeviceId, ref deviceInformation.LocationId,
                                                                pcSerialNumber, pcDescription, ref ftHandle);
                   
                    deviceInformation.SerialNumber = new ASCIIEncoding().GetString(pcSerialNumber, 0, pcSerialNumber.Length);
                    // The ASCII decode keeps every byte of the buffer, including the terminator
                    // and whatever follows it; cutting at the first '\0' turns bytes "A1B2\0..."
                    // into "A1B2".
                    deviceInformation.SerialNumber = deviceInformation.SerialNumber.Remove(deviceInformation.SerialNumber.IndexOf('\0'));
                    deviceInformation.Description = new ASCIIEncoding().GetString(pcDescription, 0, pcDescription.Length);
                    deviceInformation.Description = deviceInformation.Description.Remove(deviceInformation.Description.IndexOf('\0'));
                    deviceList.Add(deviceInformation);
                }


            }

            return deviceList;
        }

        #endregion

        #region PRIVATE ATTRIBUTES

        /// <summary>
        /// Native device handle, zero until open succeeds; every setter and query passes it to the
        /// library.
        /// </summary>
        protected nuint a_PortHandle;    
        /// <summary>
        /// Defaults are 9600 baud and 8 data bits; parity, stop bits and flow control start at
        /// their enum's zero value.
        /// </summary>
        protected FT_BAUD_RATES a_enBaudRate = FT_BAUD_RATES.FT_BAUD_9600;
        protected FT_FLOW_CONTROL a_enFlowControl;
        protected FT_WORD_LENGTH a_enWordLength = FT_WORD_LENGTH.FT_BITS_8;
        protected FT_PARITY a_enParity;
        protected FT_STOP_BITS a_enStopBits;
        protected bool a_bDTR;
        protected bool a_bRTS;
        protected bool a_bCTS;
        protected bool a_bDSR;
        protected bool a_bRI;
        protected bool a_bDCD;
        /// <summary>
        /// Timeouts in milliseconds, handed to FT_SetTimeouts by open and by the timeout setters;
        /// they bound how long read and write block.
        /// </summary>
        protected uint a_uiReadTimeOut = 100;
        protected uint a_uiWriteTimeOut = 100;        
        protected uint a_uiBytesToRead;
        protected bool a_bIsOpen;
        protected D2XX_DeviceInformation a_stDeviceInformation;
        /// <summary>
        /// Handle of the auto-reset event registered for received characters; waitReceptionEvent
        /// waits on it.
        /// </summary>
        private IntPtr a_oReceptionEvent;

        
        #endregion

        #region GETTERS/SETTERS

        public FT_BAUD_RATES BaudRate
        {
            get { return a_enBaudRate; }
            // Stores first, then pushes, so the field always holds the last requested value even
            // when no device is open yet, and open can apply it later.
            set { a_enBaudRate = value; updateBaudRate(); }
        }

        public FT_PARITY Parity
        {
            get { return a_enParity; }
            // Parity, stop bits and data bits share one native call, so changing any of them
            // resends all three from the fields.
            set { a_enParity = value; updateDataCharacteristics(); }
        }

        public FT_FLOW_CONTROL FlowControl
        {
            get { return a_enFlowControl; }
            set { a_enFlowControl = value; updateFlowControl(); }
        }

        public FT_STOP_BITS StopBits
        {
            get { return a_enStopBits; }
            set { a_enStopBits = value; updateDataCharacteristics();  }
        }

        public FT_WORD_LENGTH DataBits
        {
            get { return a_enWordLength; }
            set { a_enWordLength = value; updateDataCharacteristics(); }
        }

        public uint ReadTimeout
        {
            get { return a_uiReadTimeOut; }
            set { a_uiReadTimeOut = value; updateTimeouts(); }
        }

        public uint WriteTimeout
        {
            get { return a_uiWriteTimeOut; }
            set { a_uiWriteTimeOut = value; updateTimeouts(); }
        }

        public bool DTR
        {
            get { return a_bDTR; }
            set { a_bDTR = value; updateDTR(); }
        }

        public bool RTS
        {
            get { return a_bRTS; }
            set { a_bRTS = value; updateRTS(); }
        }

        public bool CTS
        {
            // Each read queries the device again, so the four modem line getters always report the
            // state at the moment of the call.
            get { updateModemStatus(); return a_bCTS; }
        }

        public bool DSR
        {
            get { updateModemStatus(); return a_bDSR; }
        }

        public bool RI
        {
            get { updateModemStatus(); return a_bRI; }
        }

        public bool DCD
        {
            get { updateModemStatus(); return a_bDCD; }
        }
       
        public uint BytesToRead
        {
            get { 
                // Asks the driver how many received bytes are queued, so the value is fetched anew
                // on every read.
                updateBytesToRead();
                return a_uiBytesToRead; 
            }
        }

        public bool isOpen
        {
            get { return a_bIsOpen; }
        }

        public D2XX_DeviceInformation DeviceInformation
        {
            get { return a_stDeviceInformation; }
        }
       
        #endregion
        
        #region PRIVATE METHODS

        private void updateBaudRate()
        {
            try
            {      
        	    // The enum value is the raw baud rate, so casting to uint sends for example 115200
        	    // unchanged.
        	    FT_SetBaudRate(a_PortHandle, (uint)a_enBaudRate);
            }
            catch { }
        }

        private void updateDataCharacteristics()
        {
            try
            {
                FT_SetDataCharacteristics(a_PortHandle, (byte)a_enWordLength, (byte)a_enStopBits, (byte)a_enParity);
            }
            catch { }
        }

        private void updateFlowControl()
        {
            try
            {
                // Xon and Xoff characters are sent as 0; only the flow control mode comes from the
                // field.
                FT_SetFlowControl(a_PortHandle, (ushort)a_enFlowControl, 0, 0);
            }
            catch { }
        }

        private void updateTimeouts()
        {
            try
            {
                FT_SetTimeouts(a_PortHandle, a_uiReadTimeOut, a_uiWriteTimeOut); 
            }
            catch { }
        }

        private void updateRTS()
        {
            try
            {
                if (a_bRTS)
                {
                    FT_SetRts(a_PortHandle);
                }
                else
                {
                    FT_ClrRts(a_PortHandle);
                }
            }
            catch { }
        }

        private void updateDTR()
        {
            try
            {
                if (a_bDTR)
                {
                    FT_SetDtr(a_PortHandle);
                }
                else
                {
                    FT_ClrDtr(a_PortHandle);
                }
            }
            catch { }
        }

        private void updateModemStatus()
        {
            try
            {
                uint lpdwModemStatus = 0;
                FT_GetModemStatus(a_PortHandle, ref lpdwModemStatus);
                // Each flag is tested against its own bit of the status word; a word with only the
                // CTS bit set yields CTS true and DSR, RI and DCD false.
                a_bCTS = (lpdwModemStatus & (uint)FT_MODEM_STATUS.FT_CTS) != 0;
                a_bDSR = (lpdwModemStatus & (uint)FT_MODEM_STATUS.FT_DSR) != 0;
                a_bRI = (lpdwModemStatus & (uint)FT_MODEM_STATUS.FT_RI) != 0;
                a_bDCD = (lpdwModemStatus & (uint)FT_MODEM_STATUS.FT_DCD) != 0;
            }
            catch { }
	    }

        private void updateBytesToRead()
        {
            // Cleared before the query so a call in which the driver writes nothing reports 0
            // instead of an earlier count.
            a_uiBytesToRead = 0;
            try
            {
                FT_GetQueueStatus(a_PortHandle, ref a_uiBytesToRead);
            }
            catch { }
        }
               
        #endregion
        
        #region PUBLIC METHODS

        /// <summary>
        /// The information object should come from a current listAvailableDevices call, since only
        /// its DeviceNumber selects the device; serial number and location id appear only in the
        /// error text.
        /// </summary>
        public void open(D2XX_DeviceInformation p_stDeviceInformation)
        {
            FT_STATUS result = FT_STATUS.FT_OTHER_ERROR;
            result = FT_Open(p_stDeviceInformation.DeviceNumber, ref a_PortHandle);
            
            if (result != FT_STATUS.FT_OK)
            {
                // The throw comes before a_bIsOpen and the stored device information are updated;
                // the message carries the serial number, location id and returned status.
                throw new IOException("Cannot open " + p_stDeviceInformation.SerialNumber + " @ " + p_stDeviceInformation.LocationId.ToString() + " [ " + result.ToString() + "]" );
            }
            a_bIsOpen = true;
            a_stDeviceInformation = p_stDeviceInformation;
            // Purging before applying settings drops anything queued before the handle was opened;
            // then every cached setting is pushed so values set before open take effect.
            purge();
            updateBaudRate();
            updateDataCharacteristics();
            updateFlowControl();
            updateTimeouts();
            updateDTR();
            updateRTS();
            // Auto-reset and initially unsignalled, so each successful wait consumes one signal;
            // the driver is then told to signal it whenever a character arrives.
            a_oReceptionEvent = CreateEvent(IntPtr.Zero, false, false, "");
            FT_SetEventNotification(a_PortHandle, (uint)FT_EVENT.FT_EVENT_RXCHAR, a_oReceptionEvent);
        }

        public void close()
        {
            try
            {
                FT_Close(a_PortHandle);
                a_bIsOpen = false;
                a_stDeviceInformation = null;
            }
            catch { }
        }

        public bool waitReceptionEvent(int p_iTimeout)
        {
            // True only when the event was signalled within p_iTimeout milliseconds; because the
            // event resets itself, one signal satisfies only one wait.
            return WaitForSingleObject(a_oReceptionEvent, p_iTimeout) == 0;
        }

        public void purge()
        {
            try
            {
                // Clears both the receive and transmit queues in one call by combining the two
                // purge flags.
                FT_Purge(a_PortHandle, (uint)(FT_PURGE.FT_PURGE_RX | FT_PURGE.FT_PURGE_TX));
            }
            catch { }
        }        

        /// <summary>
        /// Fills the buffer from index 0 and either receives exactly p_iBytesToRead bytes or
        /// throws: a successful call that returns fewer, for example 3 of 4 before ReadTimeout runs
        /// out, throws "Read timeout!", and a failed status throws "Read error!".
        /// </summary>
        public void read(byte[] p_abtBuffer, int p_iBytesToRead)
        {
            uint lpdwBytes = 0;
            if (FT_Read(a_PortHandle, p_abtBuffer, (uint)p_iBytesToRead, ref lpdwBytes) == FT_STATUS.FT_OK)
            {
                if (lpdwBytes != p_iBytesToRead)
                {
                    throw new IOException("Read timeout!");
                }
            }
            else
            {
                throw new IOException("Read error!");
            }
        }

        public byte readByte()
        {
            // Goes through read, so a missing byte throws instead of returning a default value.
            byte[] buffer = new byte[1];
            read(buffer, 1);
            return buffer[0];
        }        

        public void write(byte[] p_abtBuffer)
        {
            // Sends the whole array.
            write(p_abtBuffer, p_abtBuffer.Length);
        }

        public void write(byte[] p_abtBuffer, int p_iBytesToWrite)
        {
            uint lpdwBytes = 0;
            // Same all-or-throw rule as read: fewer bytes written than asked within WriteTimeout
            // throws "Write timeout!", and a failed status throws "Write error!".
            if (FT_Write(a_PortHandle, p_abtBuffer, (uint)p_iBytesToWrite, ref lpdwBytes) == FT_STATUS.FT_OK)
            {
                if (lpdwBytes != p_iBytesToWrite)
                {
                    throw new IOException("Write timeout!");
                }
            }
            else
            {
                throw new IOException("Write error!");
            }
        }        

        #endregion
        
    }
}
