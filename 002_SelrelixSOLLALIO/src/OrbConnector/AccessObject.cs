using System.Collections.Generic;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;

namespace Selrelix.SOLLALIO.OrbConnector {
    /// <summary>
    /// represents an ORB connection object which holds the necessary information for communication with a remote device
    /// </summary>
    public abstract class AccessObject {

        /// <summary>
        /// OrbConnector for communication with the target
        /// </summary>
        protected readonly OrbConnector OrbConnector;

        /// <summary>
        /// Specific ORB information for the remote target
        /// </summary>
        public string OrbInfo
        {
            // Reads remote information that exists only after a successful connect; before that
            // the property access fails.
            get
            {
                // The address is printed as eight upper-case hex digits, e.g. 0x0000001A.
                return OrbConnector.OrbInformation.a_osIdentification + " [0x" + OrbConnector.OrbInformation.a_uiAddress.ToString("X8") + "]";
            }
        } //OrbInfo

        /// <summary>
        /// default timeout value for RPC calls in ms
        /// </summary>
        public int Timeout
        {
            // These properties pass straight through to the connector's client, so a value set
            // here applies to every stub on this connection.
            get { return OrbConnector.Timeout; }
            set { OrbConnector.Timeout = value; }
        } //Timeout

        /// <summary>
        /// Information if the remote returned timeout value changes the local ORB timeout
        /// </summary>
        public bool InterfaceTimeoutRelay
        {
            get { return OrbConnector.InterfaceTimeoutRelay; }
            set { OrbConnector.InterfaceTimeoutRelay = value; }
        } //InterfaceTimeoutRelay

        /// <summary>
        /// Gets or sets the number of Retries on Communication loss
        /// </summary>
        public int Retries
        {
            get { return OrbConnector.Retries; }
            set { OrbConnector.Retries = value; }
        } //Retries

        /// <summary>
        /// Gets or sets the time in millisecond between two re-send on communication loss
        /// </summary>
        public int RetryLatencyTime
        {
            get { return OrbConnector.RetryLatencyTime; }
            set { OrbConnector.RetryLatencyTime = value; }
        } //RetryLatencyTime

        /// <summary>
        /// Location prefix for locate() methods to a target
        /// </summary>
        public string LocationPrefix
        {
            get { return OrbConnector.LocationPrefix; }
        } //LocationPrefix

        /// <summary>
        /// Dictionary References to remote stub objects (retrieved by locate())
        /// </summary>
        protected Dictionary<string, RemoteStub> StubObjects = new Dictionary<string, RemoteStub>();

        /// <summary>
        /// constructor for creating the communication object, provided by the sub-object
        /// </summary>
        /// <param name="orbCommunication">ORB_Communication object for communication access</param>
        /// <param name="localAddress">local EmbeddedORB address</param>
        protected AccessObject(ORB_Communication orbCommunication, uint localAddress)
        {
            // Each access object owns its own connector; closing it closes the supplied
            // communication channel.
            OrbConnector = new OrbConnector(orbCommunication, localAddress);
        }

        /// <summary>
        /// closes the ORB communication
        /// </summary>
        public void Close()
        {
            // Closes the channel but leaves cached stubs in place, so later calls through them go
            // to a closed channel.
            OrbConnector.disconnectOrb();
        } //Close()

        /// <summary>
        /// retrieves a stub object by a given name of the stub
        /// </summary>
        /// <param name="stubName">name of the stub in the connected EmbeddedORB</param>
        /// <returns>cached remote stub object for access</returns>
        public RemoteStub GetStub(string stubName)
        {
            // check if stub name exists
            if (StubObjects.ContainsKey(stubName))
                return StubObjects[stubName];
            // A stub not located at connect time, including one skipped in non-strict mode, yields
            // null rather than an exception.
            return null;
        } //GetStub()

        /// <summary>
        /// Provides a copy of the current stub object references
        /// </summary>
        /// <returns>dictionary with the temporary copied information</returns>
        public Dictionary<string, object> GetStubObjectDictionary()
        {
            // A new dictionary is built on each call, so adding or removing entries in it does not
            // alter the cache; the stub objects themselves are shared.
            var resultDictionary = new Dictionary<string, object>();
            foreach (var entry in StubObjects)
            {
                resultDictionary.Add(entry.Key, entry.Value);
            }
            return resultDictionary;
        }

        /// <summary>
        /// Provides the current stub object references
        /// </summary>
        /// <returns>list of the current existing remote stub objects</returns>
        public IEnumerable<RemoteStub> GetRemoteStubs()
        {
            // Snapshot list in the dictionary's enumeration order; later changes to the cache are
            // not reflected.
            var resultList = new List<RemoteStub>();

            foreach (var stub in StubObjects)
            {
                resultList.Add(stub.Value);
            }

            return resultList;
        } //GetRemoteStubs()

    } //class AccessObject
} //Selrelix.SOLLALIO.OrbConnector
