using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.USB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory;

namespace Selrelix.SOLLALIO.EmbeddedORB.Communication
{
    /// <summary>
    /// Keeps the one shared connection and its status text. All connect methods close the previous
    /// connection first, so at most one link is open through this class at a time.
    /// </summary>
    public class ORB_CommEstablisher
    {
        /// <summary>
        /// a predefined list of usual baud rates (115200 included)
        /// </summary>
        static readonly int[] _baudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        //Singleton
        private static ORB_CommEstablisher a_oSingletonInstance = null;
        private static object syncRoot = new object();
        private ORB_Communication _orbCommunication = null;
        private List<D2XX_DeviceInformation> _usbDeviceList;
        private string _connectionInformation;

        /// <summary>
        /// Internal object of a factory manager for command line communication objects
        /// </summary>
        private readonly CmdLineOrbCommFactory _internalCommunicationFactoryManager;
        
        /// <summary>
        /// a predefined list of usual baud rates (115200 included)
        /// </summary>
        public static int[] BaudRates
        { 
            get { return _baudRates; }
        }

        /// <summary>
        /// a list of available serial port names 
        /// </summary>
        public static string[] AvailableSerialPortNames
        {
            get { return SerialPort.GetPortNames();  }
        }

        /// <summary>
        /// Returns a list of available usb devices as usb device information objects
        /// </summary>
        public List<D2XX_DeviceInformation> USB_Devices
        {
            get { return _usbDeviceList; }
        }

        /// <summary>
        /// the connection information - "no connection" if establisher is not connected
        /// </summary>
        public string ConnectionInformation
        {
            get { return _connectionInformation; }
        }

        /// <summary>
        /// The communication interface (handles all the orb_packets)
        /// </summary>
        public ORB_Communication CommunicationInterface
        {
            get { return _orbCommunication; }
        }

        private ORB_CommEstablisher()
        {
            _usbDeviceList = new List<D2XX_DeviceInformation>();
            // set the connection information field as no connection
            _connectionInformation = "no connection";
            _internalCommunicationFactoryManager = new CmdLineOrbCommFactory();
        }

        /// <summary>
        /// Getter of ORB comm establisher singleton class
        /// </summary>
        public static ORB_CommEstablisher Instance
        {
           get {
               // The outer check skips the lock once the instance exists; the inner check stops
               // two threads that both saw null from each building an instance.
               if (a_oSingletonInstance == null)   // lazy initialization: only when needed
               {
                   lock (syncRoot)
                   {
                       if (a_oSingletonInstance == null)
                           a_oSingletonInstance = new ORB_CommEstablisher();
                   }
               }
               return a_oSingletonInstance; 

           }
        }

        /// <summary>
        /// Close currently open Connection. 
        /// Updates Connection Information to "no Connection"
        /// </summary>
        public void closeConnection()
        {
            // Does nothing when no connection was ever made. The old object stays referenced after
            // close, so CommunicationInterface can still return a closed link.
            if (_orbCommunication != null)
            {
                _connectionInformation = "no connection";
                _orbCommunication.close();
            }
        }

        /// <summary>
        /// Connect to ORB over serial port
        /// </summary>
        /// <param name="portName">name of serial port</param>
        /// <param name="baudrate">baudrate</param>
        public void connectSerial(string portName, int baudrate)
        {
            // The old link is closed before the new one is created, so if creation throws there is
            // no open connection, yet ConnectionInformation reads "no connection".
            closeConnection();
            try
            {
                _orbCommunication = ORB_CommunicationFactory.createSerial(portName, baudrate);
                // Set only after the factory returned, so a failed open leaves the text at "no
                // connection".
                _connectionInformation = portName;
            }
            catch(Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Updates the internal list with usb information objects. Following properties are included:
        ///
        /// usb location id; usb serial number; device description - to be able to select/identify the device"
        /// </summary>
        public void updateUsbDeviceList()
        {
            // Replaces the list instead of filling it, so a list obtained earlier from USB_Devices
            // keeps its old contents.
            _usbDeviceList = D2XX_Driver.listAvailableDevices();
        }

        /// <summary>
        /// connect over usb to orb computer
        /// </summary>
        /// <param name="deviceInformation">usb device information</param>
        /// <param name="baudRate">the baudrate in bit/s</param>
        public void connectUsb(SerialPortUSB_Info deviceInformation, int baudRate)
        {
            closeConnection();
            try
            {
                _orbCommunication = ORB_CommunicationFactory.createUSB(deviceInformation, baudRate);
                // Uses the device object's ToString as the status text, so its format depends on
                // SerialPortUSB_Info.
                _connectionInformation = deviceInformation.ToString();

            }
            catch (Exception e)
            {
                throw e;
            }
          

        }

        /// <summary>
        /// Connect over TCP/IP (Ethernet, WiFi)
        /// </summary>
        /// <param name="ipAddress">ip address of destantion</param>
        /// <param name="port">port of destination</param>
        public void connectTCP_IP(string ipAddress, int port, bool udp)
        {
            closeConnection();
            _connectionInformation = ipAddress + "[" + port.ToString() + "]";
            if (udp)
            {
                _orbCommunication = ORB_CommunicationFactory.createUDP(ipAddress, port);
                _connectionInformation += " - UDP";
            }
            else {
                _orbCommunication = ORB_CommunicationFactory.createTCP(ipAddress, port);
            }
           
           
        }

        /// <summary>
        /// Always returns false as this function is deprecated
        /// </summary>
        /// <returns>always yields false</returns>
        public bool isViperboardAvailable()
        {
            return false;
        }

        /// <summary>
        /// Function that calls the internal factory manager for command line communication objects and calls
        /// its Parse-and-create-communication-object-function.
        /// Updates connection information with the string that the internal manager returns.
        /// </summary>
        /// <param name="connectionArgs">An array containing the call interface for the respective communication object</param>
        public ORB_Communication CreateORBCommunication(string[] connectionArgs)
        {
            closeConnection();
            
            try
            {
                // The parser writes the status text through the ref argument, so it may change
                // ConnectionInformation even when it returns null.
                _orbCommunication = _internalCommunicationFactoryManager.ParseAndCreateOrbComm(connectionArgs, ref _connectionInformation);

                // if the connection object is still null - possibly the command line parser had an error
                // close the open connection
                if (_orbCommunication == null)
                {
                    // A null result means the parser produced no link; the earlier object was
                    // already closed above, so this call closes it a second time.
                    closeConnection();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            // May return null; callers must check before use.
            return _orbCommunication;
        }

    }
}
