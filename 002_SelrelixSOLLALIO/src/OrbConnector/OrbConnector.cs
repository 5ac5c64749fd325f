using System;
using System.Collections.Generic;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.USB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;

namespace Selrelix.SOLLALIO.OrbConnector
{
    /// <summary>
    /// Wraps one EmbeddedORBClient. Connection settings read and write through to that client, and
    /// the remote information is only set once connectOrb has run.
    /// </summary>
    public class OrbConnector
    {
        /// <summary>
        /// EmbeddedORB client object for communication execution
        /// </summary>
        protected EmbeddedORBClient a_oOrb = null;

        /// <summary>
        /// Remote EmbeddedORB information for later usage
        /// </summary>
        protected ORB_Information a_oORB_Information;

        /// <summary>
        /// returns the remote EmbeddedORB information
        /// </summary>
        public ORB_Information OrbInformation
        {
            get { return a_oORB_Information; }
        } 

        /// <summary>
        /// returns the set location prefix for lookup
        /// </summary>
        public string LocationPrefix
        {
            get { return a_osLocationPrefix; }
            set { a_osLocationPrefix = value; }
        }

        /// <summary>
        /// access to the referred EmbeddedORBClient class object
        /// </summary>
        public int Timeout
        {
            get { return a_oOrb.Timeout; }
            set { a_oOrb.Timeout = value; }
        }

        /// <summary>
        /// access to the referred EmbeddedORBClient class object
        /// </summary>
        public int InterfaceTimeout
        {
            get { return a_oOrb.InterfaceTimeout; }
            set { a_oOrb.InterfaceTimeout = value; }
        }

        /// <summary>
        /// access to the referred EmbeddedORBClient class object
        /// </summary>
        public bool InterfaceTimeoutRelay
        {
            get { return a_oOrb.InterfaceTimeoutRelay; }
            set { a_oOrb.InterfaceTimeoutRelay = value; }
        }

        /// <summary>
        /// access to the referred EmbeddedORBClient class object
        /// </summary>
        public int Retries
        {
            get { return a_oOrb.Retries; }
            set { a_oOrb.Retries = value; }
        }

        /// <summary>
        /// access to the referred EmbeddedORBClient class object
        /// </summary>
        public int RetryLatencyTime
        {
            get { return a_oOrb.RetryLatencyTime; }
            set { a_oOrb.RetryLatencyTime = value; }
        }

        /// <summary>
        /// Location prefix for all calls
        /// </summary>
        protected string a_osLocationPrefix = "";
        /// <summary>
        /// Adds the "::" separator only for a non-empty prefix, so prefix "A" with stub "X" locates
        /// "A::X" and an empty prefix locates plain "X".
        /// </summary>
        protected string FullLocationPrefix
        {
            get
            {
                if(!a_osLocationPrefix.Equals(""))
                {
                    return a_osLocationPrefix+"::";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// ORB Connector object constructor with option for creating the object external
        /// </summary>
        /// <param name="communicationInterface">communication interface created extern</param>
        /// <param name="localAddress">local address of the EmbeddedORB</param>
        public OrbConnector(ORB_Communication communicationInterface, uint localAddress)
        {
            a_oOrb = new EmbeddedORBClient(communicationInterface, localAddress);
        }

        /// <summary>
        /// constructor for a ORBConnector object for serial communication
        /// </summary>
        /// <param name="comPortName">Name of the COM port - e.g. COM1</param>
        /// <param name="baudRate">requested baud rate</param>
        /// <param name="localAddress">ORB local address</param>
        public OrbConnector(string comPortName, int baudRate, uint localAddress)
        {
            // The serial and USB constructors build the channel themselves through the factory;
            // the other constructor takes one built by the caller.
            ORB_Communication oSerialCommunication = ORB_CommunicationFactory.createSerial(comPortName, baudRate);
            a_oOrb = new EmbeddedORBClient(oSerialCommunication, localAddress);
        }

        /// <summary>
        /// constructor for a OrbConnector object for USB communication
        /// </summary>
        /// <param name="usbDeviceInformation">object for a specific target address</param>
        /// <param name="baudRate">requested baud rate</param>
        /// <param name="localAddress">local target address</param>
        public OrbConnector(SerialPortUSB_Info usbDeviceInformation, int baudRate, uint localAddress)
        {
            ORB_Communication oSerialUsbCommunication = ORB_CommunicationFactory.createUSB(usbDeviceInformation, baudRate);
            a_oOrb = new EmbeddedORBClient(oSerialUsbCommunication, localAddress);
        }

        /// <summary>
        /// connects to a remote orb and checks if the orb identification is the expected one, then extract the stub objects as wished
        /// </summary>
        /// <param name="remoteAddress">the remote address for the ORB</param>
        /// <param name="remoteOrbIdentification">the remote ORB identification for checking if the expected device is connected</param>
        /// <param name="remoteOrbStubObjectList">List of stub objects to connect to</param>
        /// <returns></returns>
        public Dictionary<string, RemoteStub> connectOrb(uint remoteAddress, string remoteOrbIdentification, Dictionary<string, Type> remoteOrbStubObjectList)
        {
            // Defaults to strict, so any stub that cannot be located aborts the connect.
            return connectOrb(remoteAddress, remoteOrbIdentification, remoteOrbStubObjectList, true);
        }

        /// <summary>
        /// connects to a remote orb, identify it and resolve a list of stub objects
        /// </summary>
        /// <param name="remoteAddress">remote address for retrieving ORB- information</param>
        /// <param name="remoteOrbIdentification">expected remote ORB identification string</param>
        /// <param name="remoteOrbStubObjectList">list of the stub objects to resolve on the remote ORB</param>
        /// <param name="strict">if set, the process fails, when one stub cannot be instanciated</param>
        /// <returns></returns>
        public Dictionary<string, RemoteStub> connectOrb(uint remoteAddress, string remoteOrbIdentification, Dictionary<string, Type> remoteOrbStubObjectList, bool strict)
        {
            //hello to receive remote orb information
            a_oORB_Information = a_oOrb.hello(remoteAddress, a_osLocationPrefix);

            //check if orb identification is the expected one
            if (!a_oORB_Information.a_osIdentification.Equals(remoteOrbIdentification))
            {
                // The match is exact and case-sensitive; any mismatch stops before any stub is
                // located, leaving the received information stored.
                throw new Exception("Invalid Remote ORB found! [expected: " + remoteOrbIdentification + " - found: " + a_oORB_Information.a_osIdentification + "]");
            }

            // Stubs are located at the address the remote reported in its hello reply, not at the
            // address passed in.
            return this.locateStubs(remoteOrbStubObjectList, strict);
        } //connectOrb()

        /// <summary>
        /// attempts to locate the requested stubs based on a given ORB connection
        /// </summary>
        /// <param name="remoteOrbStubObjectList">list of remote stubs to locate</param>
        /// <param name="strict">true if a stub must be located successfully, false if empty stub is allowed</param>
        /// <returns></returns>
        public Dictionary<string, RemoteStub> locateStubs(Dictionary<string, Type> remoteOrbStubObjectList, bool strict)
        {
            // In non-strict mode this result may hold fewer entries than requested; absent names
            // mean the locate failed.
            Dictionary<string, RemoteStub> result = new Dictionary<string, RemoteStub>();

            //locate the stub objects from the remote device... (to access specific functionality)
            foreach (string stubName in remoteOrbStubObjectList.Keys)
            {
                //locate the remote stub object
                Type stubObjectType = remoteOrbStubObjectList[stubName];
                // In strict mode the first failure aborts the loop and stubs already located are
                // dropped with the partial result.
                try
                {
                    RemoteStub stubObject = a_oOrb.locate(a_oORB_Information.a_uiAddress, FullLocationPrefix + stubName, stubObjectType);

                    //list is necessary to keep the reference in a protected place (running GC otherwise)
                    result.Add(stubName, stubObject);
                }
                catch (Exception e)
                {
                    if(strict)
                    {
                        // Rethrowing with "throw e" resets the exception's stack trace to this
                        // line.
                        throw e;
                    }
                } //try
            } //foreach

            return result;
        }

        /// <summary>
        /// disconnects the ORB communication
        /// </summary>
        public void disconnectOrb()
        {
            // Closes only the communication channel; the stored remote information and located
            // stubs are not cleared.
            a_oOrb.CommunicationInterface.close();
        }
    }//class

} //namespace
