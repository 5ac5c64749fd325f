/*
 * Connects to a remote embedded ORB and exposes typed stubs for its Applications and FlashControl
 * interfaces. Each constructor puts a synchronous channel into SYNCH mode and builds an
 * OrbConnector with Retries set to 2. It then calls connectOrb with the stub type table from
 * OrbInformation, and the dictionary it returns backs StdApplications and StdFlashLoader. The
 * first constructor sends hello first and uses the identification it gets back. The second sets
 * the given location prefix and uses the local ORB id instead. Timeout and retry settings pass
 * straight through to the connector, and close disconnects it.
 */
using System.Collections.Generic;
using SOLLALIO.StdInterface.Applications;
using SOLLALIO.StdInterface.FlashControl;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.OrbInformation;


namespace Selrelix.SOLLALIO.OrbConnector
{
    public class AccessObjectStub
    {
        // embedded orb connector object
        private OrbConnector a_oOrbConnector;

        // stub objects to connect to remote objects
        private Dictionary<string, RemoteStub> a_oStubObjects;

        public int Timeout
        {
            get { return a_oOrbConnector.Timeout; }
            set { a_oOrbConnector.Timeout = value; }
        }

        public bool InterfaceTimeoutRelay
        {
            get { return a_oOrbConnector.InterfaceTimeoutRelay; }
            set { a_oOrbConnector.InterfaceTimeoutRelay = value; }
        }

        public int Retries
        {
            get { return a_oOrbConnector.Retries; }
            set { a_oOrbConnector.Retries = value; }
        }

        public int RetryLatencyTime
        {
            get { return a_oOrbConnector.RetryLatencyTime; }
            set { a_oOrbConnector.RetryLatencyTime = value; }
        }

        public AccessObjectStub(ORB_Communication p_oORB_Communication, uint p_uiLocalAddress, uint p_uiRemoteAddress)
        {
            // Only an ORB_CommunicationSync channel is switched to synchronous mode; any other
            // channel type is used as given.
            var syncCommunication = p_oORB_Communication as ORB_CommunicationSync;
            if (syncCommunication != null)
                syncCommunication.Synchronization = ORB_CommunicationSync.Synch_Type.SYNCH;
            a_oOrbConnector = new OrbConnector(p_oORB_Communication, p_uiLocalAddress);
            a_oOrbConnector.Retries = 2; //2 retries more than one

            // hello goes through a separate EmbeddedORBClient on the same channel and local
            // address, carrying the connector's current LocationPrefix; the identification it
            // returns is then handed to connectOrb.
            var helloinformation = new EmbeddedORBClient(p_oORB_Communication, p_uiLocalAddress).hello(
                p_uiRemoteAddress, a_oOrbConnector.LocationPrefix);
             
            a_oStubObjects = a_oOrbConnector.connectOrb(p_uiRemoteAddress, helloinformation.a_osIdentification, OrbInformation.OrbInformation.getStubInformation());
           
        }

        /// <summary>
        /// Neu: bei zwei Eroatest-Tasks notwendig. Wenn die Ziel-Adresse ( im FileDesciptor im CentralePortInterface)
        /// ermittelt werden konnte, dann den FileDescriptor (desssen TCB-Adresse ermitteln) verwenden.
        /// </summary>
        /// <param name="p_oORB_Communication"></param>
        /// <param name="p_uiLocalAddress"></param>
        /// <param name="p_uiRemoteAddress"></param>
        /// <param name="p_osLocationPrefix">Verwendung des "LocationPrefix" aus dem FileDescriptor</param>
        public AccessObjectStub(ORB_Communication p_oORB_Communication, uint p_uiLocalAddress, uint p_uiRemoteAddress,
                string p_osLocationPrefix)
        {
            if (p_oORB_Communication is ORB_CommunicationSync)
                (p_oORB_Communication as ORB_CommunicationSync).Synchronization =
                    ORB_CommunicationSync.Synch_Type.SYNCH;

            a_oOrbConnector = new OrbConnector(p_oORB_Communication, p_uiLocalAddress);
            a_oOrbConnector.Retries = 2;        //2 retries more than one

            // der LocationPrefix aus dem FileDescriptor
            a_oOrbConnector.LocationPrefix = p_osLocationPrefix;

            // Unlike the other constructor, no hello is sent, so the identification passed is the
            // local getOrbId string and not one reported by the remote side.
            a_oStubObjects = a_oOrbConnector.connectOrb(p_uiRemoteAddress, OrbInformation.OrbInformation.getOrbId(), OrbInformation.OrbInformation.getStubInformation());
        }

        public void close()
        {
            a_oOrbConnector.disconnectOrb();
        }

        // direct access to well know remote interfaces

        public ApplicationsStub StdApplications
        {
            // The key must match a name from getStubInformation; if connectOrb returned no such
            // entry the indexer throws KeyNotFoundException, and the cast fails if a different
            // stub type is stored.
            get { return (ApplicationsStub)a_oStubObjects["Applications"]; }
        }

        public FlashControlStub StdFlashLoader
        {
            get { return (FlashControlStub)a_oStubObjects["FlashControl"]; }
        }
    }
}
