/*
 * Builds ready-to-use ORB_Communication links over a serial port, a half-duplex native serial
 * port, a USB serial device, the native USB driver, TCP, UDP or an ICC channel. Each create method
 * configures and opens the underlying port or socket before wrapping it, so the returned link can
 * be used at once and an open failure reaches the caller as an exception. The USB overloads that
 * take a unique-number string first enumerate attached devices and return null when none matches.
 * The latency and synchronization overloads then set those values on the new link through its
 * interfaces.
 */
using System;
using System.Collections.Generic;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.SerialInterface;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.USB;
using System.Net.Sockets;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.ICC;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication
{
    public class ORB_CommunicationFactory
    {
        /// <summary>
        /// Fixes the frame at 8 data bits and one stop bit with no handshake; only baud rate, port
        /// name and parity come from the caller. If Open throws, no link is created and the
        /// exception reaches the caller.
        /// </summary>
        public static ORB_Communication createSerial(string portName, int baudRate, System.IO.Ports.Parity parity)
        {

            System.IO.Ports.SerialPort serialPort = new System.IO.Ports.SerialPort();
            serialPort.BaudRate     = baudRate;
            serialPort.PortName     = portName;
            serialPort.DataBits     = 8;
            serialPort.StopBits     = System.IO.Ports.StopBits.One;
            serialPort.Parity       = parity;
            serialPort.Handshake    = System.IO.Ports.Handshake.None;
            serialPort.Open();
            // Both buffers are cleared right after opening so bytes left over from before the link
            // existed are not read as ORB data.
            serialPort.DiscardInBuffer();
            serialPort.DiscardOutBuffer();
            ORB_Communication newInterface =  
                new ORBCommSerialInterface(serialPort);
            return newInterface;
        }

        /// <summary>
        /// Shortcut with no parity, giving the common 8N1 frame.
        /// </summary>
        public static ORB_Communication createSerial(string portName, int baudRate)
        {
            return createSerial(portName, baudRate, System.IO.Ports.Parity.None);
        }

        /// <summary>
        /// Uses the native port wrapper instead of System.IO.Ports so that RTS control can be set
        /// to toggle mode; framing is fixed at 8 data bits, one stop bit and no parity.
        /// </summary>
        public static ORB_Communication createSerialHalfDuplex(string portName, int baudRate)
        {

            NativeSerialPort serialPort     = new NativeSerialPort();
            // The int is cast to the baud enum by value, so 115200 becomes enum value 115200
            // whether or not a named member exists for it.
            serialPort.BaudRate             = (NS_BAUD_RATES)(uint)baudRate;
            serialPort.PortName             = portName;
            serialPort.DataBits             = NS_WORD_LENGTH.BITS_8;
            serialPort.StopBits             = NS_STOP_BITS.STOP_BITS_1;
            serialPort.Parity               = NS_PARITY.NONE;
            serialPort.RtsControl           = NS_RTS_CONTROL.CONTROL_TOGGLE;
            serialPort.open();
            ORB_Communication newInterface = new ORBCommNativeSerial(serialPort);
            return newInterface;
        }

        public static ORB_Communication createUSB(SerialPortUSB_Info usbDeviceInformation, int baudRate, System.IO.Ports.Parity parity)
        {

            // The device is bound to the port through its information object; the frame settings
            // follow the same 8-bit, one-stop-bit, no-handshake layout as createSerial.
            SerialPortUSB serialPort    = new SerialPortUSB(usbDeviceInformation);
            serialPort.BaudRate         = baudRate;
            serialPort.DataBits         = 8;
            serialPort.StopBits         = System.IO.Ports.StopBits.One;
            serialPort.Parity           = parity;
            serialPort.Handshake        = System.IO.Ports.Handshake.None;
            serialPort.Open();
            // Stale bytes are cleared after opening, as in createSerial.
            serialPort.DiscardInBuffer();
            serialPort.DiscardOutBuffer();

            ORB_Communication newInterface =
                new ORBCommUSB(serialPort);

            return newInterface;
        }

        public static ORB_Communication createUSB(SerialPortUSB_Info usbDeviceInformation, int baudRate)
        {
          return  createUSB(usbDeviceInformation, baudRate, System.IO.Ports.Parity.None);
        }

        public static ORB_Communication createUSB(string usbDevUid, int baudRate, System.IO.Ports.Parity parity)
        {
            // Enumerates the currently attached devices and takes the first whose UniqueNumber
            // equals the given string; with no match the method returns null without opening
            // anything, so callers must check for null.
            List<SerialPortUSB_Info> usbList = SerialPortUSB.listAvailableDevices();
            SerialPortUSB_Info deviceInformation = null;

            foreach(SerialPortUSB_Info entry in usbList)
            {
                if (entry.UniqueNumber.Equals(usbDevUid))
                {
                    deviceInformation = entry;
                    break;
                }
            }

            if (deviceInformation != null)
            {
                return createUSB(deviceInformation, baudRate, parity);
            }

            return null;
        }

        public static ORB_Communication createUSB(string usbDevUid, int baudRate)
        {
            // Same lookup as the overload above, but parity stays None.
            List<SerialPortUSB_Info> usbList = SerialPortUSB.listAvailableDevices();
            SerialPortUSB_Info deviceInformation = null;

            foreach (SerialPortUSB_Info entry in usbList)
            {
                if (entry.UniqueNumber.Equals(usbDevUid))
                {
                    deviceInformation = entry;
                    break;
                }
            }

            if (deviceInformation != null)
            {
                return createUSB(deviceInformation, baudRate);
            }

            return null;
        }


        /// <summary>
        /// Combines the unique-number lookup with latency and synchronization settings; returns
        /// null when no device matches, and both values are applied only after the port is already
        /// open.
        /// </summary>
        public static ORB_Communication createUSB(string usbDevUid, int baudRate, System.IO.Ports.Parity parity, int latencyTime, int synchronization)
        {
            ORB_Communication orbComm = null ;
            List<SerialPortUSB_Info> usbList = SerialPortUSB.listAvailableDevices();
            SerialPortUSB_Info deviceInformation = null;

            foreach (SerialPortUSB_Info entry in usbList)
            {
                if (entry.UniqueNumber.Equals(usbDevUid))
                {
                    deviceInformation = entry;
                    break;
                }
            }

            if (deviceInformation != null)
            {
                orbComm = createUSB(deviceInformation, baudRate, parity);
                // Checks the runtime type, so any link implementing these interfaces gets the
                // latency or sync value; the ORBCommUSB that createUSB returns implements both.
                if (orbComm is ORB_CommunicationLatency)
                {
                    ((ORB_CommunicationLatency)(orbComm)).LatencyTime = latencyTime;
                }

                if (orbComm is ORB_CommunicationSync)
                {
                    ((ORB_CommunicationSync)(orbComm)).Synchronization = synchronization;
                }
            }

            return orbComm;
        }

        public static ORB_Communication createUSB(string usbDevUid, int baudRate, int latencyTime, int synchronization)
        {
            ORB_Communication orbComm = null;
            List<SerialPortUSB_Info> usbList = SerialPortUSB.listAvailableDevices();
            SerialPortUSB_Info deviceInformation = null;

            foreach (SerialPortUSB_Info entry in usbList)
            {
                if (entry.UniqueNumber.Equals(usbDevUid))
                {
                    deviceInformation = entry;
                    break;
                }
            }

            if (deviceInformation != null)
            {
                // Parity None; latency and synchronization are handled as in the overload above.
                orbComm = createUSB(deviceInformation, baudRate);
                if (orbComm is ORB_CommunicationLatency)
                {
                    ((ORB_CommunicationLatency)(orbComm)).LatencyTime = latencyTime;
                }

                if (orbComm is ORB_CommunicationSync)
                {
                    ((ORB_CommunicationSync)(orbComm)).Synchronization = synchronization;
                }
            }

            return orbComm;
        }

        /// <summary>
        /// Talks to the driver directly rather than through a serial port class; each property set
        /// before open is stored in the driver object, and open then pushes all of them to the
        /// device.
        /// </summary>
        public static ORB_Communication createNativeUSB(D2XX_DeviceInformation usbDeviceInformation, int baudRate, System.IO.Ports.Parity parity)
        {

            D2XX_Driver usbDevice = new D2XX_Driver();
            usbDevice.BaudRate      = (FT_BAUD_RATES)(uint)baudRate;
            usbDevice.DataBits      = FT_WORD_LENGTH.FT_BITS_8;
            usbDevice.StopBits      = FT_STOP_BITS.FT_STOP_BITS_1;
            // Parity is converted by its numeric value, so System.IO.Ports.Parity.Odd (1) becomes
            // FT_PARITY value 1; this relies on both enums numbering their members alike.
            usbDevice.Parity        = (FT_PARITY)(byte)(int)parity;
            usbDevice.FlowControl   = FT_FLOW_CONTROL.FT_FLOW_NONE;
            usbDevice.open(usbDeviceInformation);
            // Clears both driver queues again after open has applied the settings; open itself
            // purged once before applying them.
            usbDevice.purge();
           
            ORB_Communication newInterface =
                new ORBCommNativeUSB(usbDevice);

            return newInterface;
        }

        public static ORB_Communication createNativeUSB(D2XX_DeviceInformation usbDeviceInformation, int baudRate)
        {
            return createNativeUSB(usbDeviceInformation, baudRate, System.IO.Ports.Parity.None);
        } 

        public static ORB_Communication createTCP(string ipAddress, int port)
        {
            // The TcpClient constructor connects synchronously and throws a SocketException if the
            // host cannot be reached; only the underlying Socket is handed to the link.
            TcpClient client = new TcpClient(ipAddress, port);
            client.Client.NoDelay = true; //deactivate nagle algorithm
            ORB_Communication newInterface =
                 new Sockets.ORBCommSocket(client.Client);
            return newInterface;
        }
        public static ORB_Communication createUDP(string ipAddress, int port)
        {
            // This constructor only sets the default remote endpoint; UDP has no handshake, so an
            // unreachable peer is not detected here.
            UdpClient client = new UdpClient(ipAddress, port);
            ORB_Communication newInterface =
                new Sockets.ORBCommUDP(client);
            return newInterface;
        }

        /// <summary>
        /// Creates an ICC communication object for the given channel
        /// </summary>
        /// <param name="channel">the ICC channel</param>
        /// <returns>the ICC communication object</returns>
        public static ORB_Communication createICC(int channel)
        {
            // No port is opened here; the channel number is passed straight to the ICC link.
            return new ORBCommICC(channel);
        }
    }
}
